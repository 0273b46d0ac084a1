/*
 * Quits the application when Escape is pressed, which Unity also reports for the Android back
 * button.
 */
using UnityEngine;



public class QuitOnBack : MonoBehaviour
{
	public virtual void  Start()
	{
	}

	public virtual void  Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
