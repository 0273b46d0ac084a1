/*
 * Plays its audio half a second after start. About 20.5 seconds later it fades the music and the
 * CamOpening view, then loads the House scene.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;

public class PlayOnFirstUpdate : MonoBehaviour
{
	public virtual void  Start()
	{
		StartCoroutine(OneTime());
	}

	public virtual IEnumerator OneTime()
	{
		yield return new WaitForSeconds(.5f);
		audio.Play();
		yield return new WaitForSeconds(20.5f);
		VolumeFadeOut.fadeOutMusic = true;
		GameObject.Find("CamOpening").SendMessage("fadeOut");
		GameObject.Find("LoadLevel").SendMessage("LoadLevelA","House");
	}
}
