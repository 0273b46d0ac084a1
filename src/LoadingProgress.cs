using UnityEngine;



/// <summary>
/// On the "LoadLevel" object; loadIsStarting is set while a level load starts.
/// </summary>
public class LoadingProgress : MonoBehaviour
{
	[System.NonSerialized]
	public static bool loadIsStarting;
}
