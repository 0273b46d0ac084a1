/*
 * Plays a timed cinematic from one coroutine, StartTheOpening, which switches cameras, plays
 * sounds and animations and shows text between fixed waits. In normal mode, Update starts it once,
 * on the first frame that OpeningVar.openingStart is true. With credits set, it instead raises a
 * stats object in two stages and waits for a tap on an ActionObject at each one. It then fades out
 * and loads a scene chosen by CollectableCoins.coinsSpent.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;

public class Opening : MonoBehaviour
{
	// Objects

	public GameObject dust;

	public GameObject ghost;

	public GameObject newsCam;

	public GameObject newspaper;

	public GameObject mainCam;

	public GameObject letter;

	public Camera openCam;

	public Camera treeCam;

	public GameObject treeCamAni;

	public GameObject twigSnap;

	public GameObject hello1;

	public GameObject hello2;

	public GameObject evilLaugh;

	public GameObject music;

	public GameObject digging;

	/// <summary>
	/// Keeps the normal cinematic from being restarted every frame while openingStart stays true.
	/// </summary>
	private bool doneReturn = false;

	public GameObject graveDigger1;

	public GameObject graveDigger2;

	public bool credits;

	/// <summary>
	/// Set in Start when credits is on and cleared at the top of the coroutine, so the credits run
	/// starts only on the first frame.
	/// </summary>
	public bool creditsStart;

	public GameObject faceCamera;

	public GameObject attackCamera;

	public bool waitForTap;

	public GameObject playerStats;

	public GUITexture tapToCont;

	private RaycastHit hit;

	public virtual void  Start()
	{
		if (credits)
			creditsStart = true;
	}

	public virtual void  Update()
	{
		if (credits)
		{
			Ray ray;
			foreach (Touch t in Input.touches)
			{
				// A tap counts only while the continue prompt is shown and a ray of up to 10 units
				// hits an object tagged ActionObject.
				if (t.phase == TouchPhase.Ended && tapToCont.enabled)
				{
					ray = Camera.main.ScreenPointToRay(t.position);
					if (Physics.Raycast (ray, out hit, 10f)) {
						if (hit.transform.CompareTag ("ActionObject")) {
							waitForTap = true;
						}	
					}
				}
			}
		}
		if (creditsStart)
			StartCoroutine(StartTheOpening());

		if (doneReturn)
			return;
		if (OpeningVar.openingStart)
		{
			StartCoroutine(StartTheOpening());
			doneReturn = true;
		}
	}

	public virtual IEnumerator StartTheOpening()
	{
		creditsStart = false;
		if (!credits)
			music.audio.Play();
		digging.audio.Play();
		// STATS START
		if (credits)
		{
			// Polls each frame until the stats object passes 3.3, then snaps it to exactly 3.3 and
			// zeroes its SM_moveThis vertical speed.
			while (playerStats.transform.position.y <= 3.3f)
			{
				yield return null;
			}
			Vector3 statsPos = playerStats.transform.position;
			statsPos.y = 3.3f;
			playerStats.transform.position = statsPos;
			playerStats.GetComponent<SM_moveThis>().translationSpeedY = 0f;


			yield return new WaitForSeconds(1f);
			tapToCont.enabled = true;
			while (!waitForTap)
			{
				yield return null;
			}
			tapToCont.enabled = false;
			// Clearing the flag here means the second prompt needs a new tap.
			waitForTap = false;
			playerStats.GetComponent<SM_moveThis>().translationSpeedY = 0.13f;
			while (playerStats.transform.position.y <= 4.3f)
			{
				yield return null;
			}
			playerStats.GetComponent<SM_moveThis>().translationSpeedY = 0f;
			statsPos = playerStats.transform.position;
			statsPos.y = 4.3f;
			playerStats.transform.position = statsPos;
			yield return new WaitForSeconds(1f);
			tapToCont.enabled = true;
			while (!waitForTap)
			{
				yield return null;
			}
			tapToCont.enabled = false;
			waitForTap = false;
			GameObject.Find("Camera").SendMessage("fadeOut");
			// Exactly 10 coins spent loads CarTrunkTrueEnding. Any other count fades the music and
			// returns to Menu.
			if (CollectableCoins.coinsSpent == 10)
				GameObject.Find("LoadLevel").SendMessage("LoadLevelA","CarTrunkTrueEnding");
			else
			{
				VolumeFadeOut.fadeOutMusic = true;
				GameObject.Find("LoadLevel").SendMessage("LoadLevelA","Menu");
			}

			yield break;
		}
		// Twelve seconds pass in all before the first camera cut.
		yield return new WaitForSeconds(9f);
		yield return new WaitForSeconds(3f);
		mainCam.camera.enabled = false;
		faceCamera.SetActive(true);
		yield return new WaitForSeconds(3f);
		mainCam.camera.enabled = true;
		faceCamera.SetActive(false);
		treeCamAni.animation.Play();
		treeCam.enabled = true;
		openCam.enabled = false;
		yield return new WaitForSeconds(2.7f);
		// Each twig snap is followed by a quick cut back to the opening camera, so the tree view
		// lasts 3 seconds the first time and 2.5 the second.
		twigSnap.audio.Play(); // Twig snaps
		yield return new WaitForSeconds(.3f);
		treeCam.enabled = false;
		openCam.enabled = true;
		hello1.guiText.enabled = true; // Hello
		yield return new WaitForSeconds(2);
		hello1.guiText.enabled = false;
		yield return new WaitForSeconds(2.5f);
		treeCam.enabled = true;
		openCam.enabled = false;
		yield return new WaitForSeconds(2.3f);
		twigSnap.audio.Play(); // Twig snaps
		yield return new WaitForSeconds(.2f);
		treeCam.enabled = false;
		openCam.enabled = true;
		ghost.animation.Play(); // Ghost
		dust.SetActive(true);
		hello2.guiText.enabled = true; // Hello
		yield return new WaitForSeconds(2);
		hello2.guiText.enabled = false;
		yield return new WaitForSeconds(3);
		evilLaugh.audio.Play(); // Mwahahha
		yield return new WaitForSeconds(1.4f);
		graveDigger1.SetActive(false);
		graveDigger2.SetActive(true); // Angry Gravedigger
		yield return new WaitForSeconds(.1f);
		attackCamera.SetActive(true);
		yield return new WaitForSeconds(.9f);
		Camera.main.SendMessage("fadeOut");
		yield return new WaitForSeconds(1f);
		attackCamera.SetActive(false);
		// Deactivating the main camera object leaves the news camera as the only view for the
		// newspaper and letter.
		mainCam.SetActive(false);
		newsCam.camera.enabled = true; //News Story
		yield return new WaitForSeconds(.5f);
		newspaper.animation.Play();
		yield return new WaitForSeconds(1f);
		this.light.enabled = false;
		letter.SetActive(true);
	}
}
