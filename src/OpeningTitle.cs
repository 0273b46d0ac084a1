/*
 * Brings up the title screen. Start destroys any object named Plaint and finds the fader and a
 * helper object by name. OpeningSequence sends the helper MenuRun, and after 3 seconds it hides
 * the helper and the fader, and shows the buttons and both social icons with their animations.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;

public class OpeningTitle : MonoBehaviour
{
	// Objects
	public GameObject buttons;

	public GameObject facebook;

	public GameObject twitter;

	public GameObject titleFader;

	private GameObject menuFuckingFix;

	public virtual void  Start()
	{
		if (GameObject.Find("Plaint"))
		{
			Destroy(GameObject.Find("Plaint"));
		}
		titleFader = GameObject.Find("TitleFader");
		menuFuckingFix = GameObject.Find("menufucker");
		StartCoroutine(OpeningSequence());
	}

	public virtual IEnumerator OpeningSequence()
	{
		menuFuckingFix.SendMessage("MenuRun");
		yield return new WaitForSeconds(3f);
		menuFuckingFix.SetActive(false);
		buttons.SetActive(true);
		facebook.SetActive(true);
		twitter.SetActive(true);
		facebook.animation.Play();
		twitter.animation.Play();
		titleFader.SetActive(false);
	}
}
