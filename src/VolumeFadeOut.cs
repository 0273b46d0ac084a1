using UnityEngine;



/// <summary>
/// On a scene's music; fadeOutMusic is set as a level load starts.
/// </summary>
public class VolumeFadeOut : MonoBehaviour
{
	[System.NonSerialized]
	public static bool fadeOutMusic;
}
