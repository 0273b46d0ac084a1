/*
 * Plays a basement cutscene. StartScythe blocks touches, sets the door to a fixed position and
 * angle, and switches from the object named Camera to this object's camera. It then animates the
 * Scythe and plays its sound. CloseDoor plays the door-closing animation, hides the scythe,
 * restores the main camera and touch input, and deactivates this object.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;

public class OpeningCinBasement : MonoBehaviour
{

	public GameObject door;

	public virtual void  Start()
	{
		StartCoroutine(StartScythe());
	}

	public virtual IEnumerator StartScythe()
	{
		// While a saved level is being restored, nothing runs, so touches are not blocked and the
		// cameras stay as they are.
		if (LevelSerializer.IsDeserializing)
			yield break;

		CameraMatch.miscStopTouches = true;

		Vector3 doorPos = door.transform.position;
		doorPos.x = 12.1309f;
		doorPos.y = -0.0047876f;
		doorPos.z = -5.812359f;
		door.transform.position = doorPos;
		Vector3 doorRot = door.transform.eulerAngles;
		doorRot.y = 67.78337f;
		door.transform.eulerAngles = doorRot;

		camera.enabled = true;
		GameObject.Find("Camera").camera.enabled = false;

		yield return new WaitForSeconds(2);
		GameObject scythe = GameObject.Find("Scythe");
		scythe.animation.Play();
		yield return new WaitForSeconds(1);
		scythe.audio.Play();

	}

	public virtual IEnumerator CloseDoor()
	{
		door.animation.Play("CloseDoorInBasement");
		yield return new WaitForSeconds(.8f);
		audio.Play();
		yield return new WaitForSeconds(.7f);
		GameObject.Find("Scythe").SetActive(false);
		yield return new WaitForSeconds(1f);
		GameObject.Find("Camera").camera.enabled = true;
		camera.enabled = false;
		CameraMatch.miscStopTouches = false;
		gameObject.SetActive(false);
	}
}
