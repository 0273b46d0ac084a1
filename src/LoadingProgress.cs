using UnityEngine;



/// <summary>
/// On the "LoadLevel" object: LoadLevelA starts the load of a level.
/// </summary>
public class LoadingProgress : MonoBehaviour
{
	[System.NonSerialized]
	public static bool loadIsStarting;

	public virtual void  LoadLevelA(string level)
	{
		loadIsStarting = true;
		Application.LoadLevel(level);
	}
}
