/*
 * Turns a GUITexture on the main menu into a touch button. Start maps the object's own name to an
 * action number. Update starts MenuRun when the first touch begins over the texture. After a short
 * delay, MenuRun loads a save or the opening scene, opens achievements, shows the options screen
 * or quits. All touches are ignored while noTouch or the static options flags in OptionsMenu and
 * ConvertJS are set.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;

public class Menu : MonoBehaviour
{

	public GUITexture play;

	public GUITexture exit;

	public GUITexture options;

	public GUITexture achievements;

	private GameObject buttons;

	public GameObject cam;

	public GameObject optBlock;

	private string goName;

	/// <summary>
	/// Stays 0 for any other object name, so MenuRun ends early without dimming the texture.
	/// </summary>
	private int goNum;

	public GameObject loadingGO;

	public bool noTouch;

	public virtual void  Start()
	{
		buttons = GameObject.Find("Buttons");
		goName = gameObject.name;
		if (goName == "ButtonPlay")
		{
			goNum = 1;
		}
		if (goName == "ButtonAchievements")
		{
			goNum = 2;
		}
		if (goName == "ButtonOptions")
		{
			goNum = 3;
		}
		if (goName == "ButtonExit")
		{
			goNum = 4;
		}
		alf = gameObject.guiTexture;
	}
	internal GUITexture alf;

	public virtual void  Update()
	{
		if (OptionsMenu.optionsAreOn || noTouch || ConvertJS.optionsMenuIsOn)
		{
			return;
		}

		if (Input.touchCount > 0)
		{
			if (alf.HitTest(Input.GetTouch(0).position))
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{

					// Alpha 1 highlights the press, and MenuRun drops it back to 0.33333 after the
					// action.
					alf.color = new Color(alf.color.r, alf.color.g, alf.color.b, 1);
					buttons.audio.Play();
					StartCoroutine(MenuRun());
				}
			}
		}
	}

	public virtual IEnumerator MenuRun()
	{
		yield return new WaitForSeconds(0.15f);
		if (goNum == 1)
		{
			Camera.main.SendMessage("fadeOut");
			// If any save exists, every entry stored under the current player name is loaded.
			// Otherwise the music fades and the Graveyard_Opening scene is loaded.
			if (LevelSerializer.SavedGames.Count > 0)
			{
				foreach (LevelSerializer.SaveEntry sg in LevelSerializer.SavedGames[LevelSerializer.PlayerName])
				{
					LevelSerializer.LoadSavedLevel(sg.Data);
				}
			}
			else
			{
				VolumeFadeOut.fadeOutMusic = true;
				loadingGO.SendMessage("LoadLevelA", "Graveyard_Opening");
			}
		}
		else if (goNum == 2)
		{
			gameObject.SendMessage("OpenAchievementScreen");
		}
		else if (goNum == 3)
		{
			cam.camera.enabled = false;
			// Setting these flags makes Menu ignore touches and lets OptionsMenu handle them,
			// until OptionsMenu.DelayOn clears them again.
			OptionsMenu.optionsAreOn = true;
			ConvertJS.optionsMenuIsOn = true;
			optBlock.collider.enabled = false;
		}
		else if (goNum == 4)
		{
			Application.Quit();
		}
		else
		{
			yield break;
		}
		alf.color = new Color(alf.color.r, alf.color.g, alf.color.b, 0.33333f);
	}
}
