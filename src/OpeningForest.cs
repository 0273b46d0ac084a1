/*
 * At level start, switches off the object named Camera and blocks touches for 4 seconds, then
 * restores both and deactivates its own object. Nothing happens while a saved level is being
 * deserialized.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;

public class OpeningForest : MonoBehaviour
{
	public virtual void  Start()
	{
		StartCoroutine(StartLevel());
	}

	public virtual IEnumerator StartLevel()
	{
		if (LevelSerializer.IsDeserializing)
			yield break;

		CameraMatch.miscStopTouches = true;
		GameObject.Find("Camera").camera.enabled = false;
		yield return new WaitForSeconds(4);
		GameObject.Find("Camera").camera.enabled = true;
		CameraMatch.miscStopTouches = false;
		gameObject.SetActive(false);

	}
}
