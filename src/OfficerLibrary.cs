/*
 * Once deserialization has finished, the first Update deactivates the object named Officer unless
 * officerShouldBeActive is set, either by OfficerShouldBeActive or beforehand. After that, Update
 * does nothing.
 */
using UnityEngine;



public class OfficerLibrary : MonoBehaviour
{

	public bool officerShouldBeActive;

	private bool doneLoading;

	public virtual void  Start()
	{
		doneLoading = false;
	}

	public virtual void  Update()
	{
		if (LevelSerializer.IsDeserializing)
			return;

		if (doneLoading)
		{
			return;
		}
		doneLoading = true;
		if (!officerShouldBeActive)
		{
			GameObject.Find("Officer").SetActive(false);
		}
	}

	public virtual void  OfficerShouldBeActive()
	{
		officerShouldBeActive = true;
	}
}
