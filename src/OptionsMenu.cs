/*
 * Runs the options screen while the static optionsAreOn is set, which Menu does. Each finished
 * touch is raycast from this object's camera and matched by object name. Return saves and hands
 * control back to the menu, AutoGoogleLogin toggles ConvertJS.autoGoogleLogin and its label, and
 * DeleteSavedGame must be tapped six times to clear all saves. OnGUI shows the remaining tap count
 * or a deletion notice.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;

public class OptionsMenu : MonoBehaviour
{

	internal Slider csScript;

	[System.NonSerialized]
	public static bool optionsAreOn;

	private RaycastHit hit;

	private int deleteCount;

	private bool deleteIsOn;

	private bool deleted;

	private GameObject dontDestroy;

	public GameObject cam;

	public GameObject optBlock;

	public GameObject buttonClick;

	public GameObject googleLogin;

	public virtual void  Start()
	{
		csScript = (Slider)GameObject.Find("Slider").GetComponent("Slider");
		deleteCount = 0;
		dontDestroy = GameObject.Find("DONTDESTROY");
		// dontDestroy must be found first, because ResetVars sends it NewGame.
		ResetVars();
		// Only the 0 case refreshes the label here, so for other values the text mesh keeps what
		// it already shows.
		if (ConvertJS.autoGoogleLogin == 0)
		{
			SetLoginText();
		}
	}

	public virtual void  ResetVars()
	{
		dontDestroy.SendMessage("NewGame");
		CollectableCoins.coinTotal = 0;
		CameraMatch.miscStopTouches = false;
		CameraMatchData.cutScene = false;
		GetItem.InvItemDescEnd = 0;
		GetItem.GetItemEnd = 0;
		LoadingProgress.loadIsStarting = false;
	}

	public virtual void  Update()
	{
		if (!optionsAreOn)
		{
			return;
		}
		
		foreach (Touch t in Input.touches)
		{
			if (t.phase == TouchPhase.Ended)
			{
				var ray = camera.ScreenPointToRay(t.position);
				if (Physics.Raycast (ray, out hit, 100f)) {
					if (hit.transform.name == "Return") {
						buttonClick.audio.Play ();
						gameObject.SendMessage ("SaveGame");
						
						cam.camera.enabled = true;
						optBlock.collider.enabled = true;
						deleteIsOn = false;
						deleted = false;
						deleteCount = 0;
						// Menu keeps ignoring touches until DelayOn clears both flags 0.1 seconds
						// later.
						StartCoroutine (DelayOn ());
					}
					if (hit.transform.name == "AutoGoogleLogin") {
						buttonClick.audio.Play ();
						if (ConvertJS.autoGoogleLogin == 0) {
							ConvertJS.autoGoogleLogin = 1;
							googleLogin.GetComponent<TextMesh> ().text = "Auto Google Play Login: True";
							
						} else {
							ConvertJS.autoGoogleLogin = 0;
							googleLogin.GetComponent<TextMesh> ().text = "Auto Google Play Login: False";
							
						}
						
					}
					// Taps count only while a save exists. On the sixth, every saved game is
					// cleared and the empty set is written to PlayerPrefs.
					if (hit.transform.name == "DeleteSavedGame" && LevelSerializer.SavedGames.Count > 0) {
						buttonClick.audio.Play ();
						deleteIsOn = true;
						deleteCount += 1;
						if (deleteCount >= 6) {
							LevelSerializer.SavedGames.Clear ();
							LevelSerializer.SaveDataToPlayerPrefs ();
							deleted = true;
							deleteIsOn = false;
							
						}
					}
				}
			}
		}
	}

	public virtual void  SetLoginText()
	{
		if (ConvertJS.autoGoogleLogin == 0)
		{
			googleLogin.GetComponent<TextMesh>().text = "Auto Google Play Login: False";

			
		}
		else
		{
			googleLogin.GetComponent<TextMesh>().text = "Auto Google Play Login: True";

		}
	}

	public virtual void  OnGUI()
	{
		if (!optionsAreOn)
		{
			return;
		}
		if (deleteIsOn)
		{
			// After two taps, for example, deleteCount is 2 and the label asks for 4 more.
			int deleteNum = 6 - deleteCount;
			// The font scales with screen height, so 5% of 1080 pixels gives 54.
			GUI.skin.label.fontSize = (int)(.05f * Screen.height);
			GUI.Label(new Rect(Screen.width * .25f, Screen.height * .85f, Screen.width, Screen.height * .25f), "Tap 'Delete' " + deleteNum + " more times to delete forever.");
		}
		if (deleted)
		{
			GUI.skin.label.fontSize = (int)(.05f * Screen.height);
			GUI.Label(new Rect(Screen.width * .25f, Screen.height * .85f, Screen.width, Screen.height * .25f), "Saved Game has been deleted!");
		}

	}

	public virtual IEnumerator DelayOn()
	{
		yield return new WaitForSeconds(.1f);
		optionsAreOn = false;
		ConvertJS.optionsMenuIsOn = false;
	}
}
