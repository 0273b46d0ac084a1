using UnityEngine;



/// <summary>
/// Static flag for whether a cutscene is playing.
/// </summary>
public class CameraMatchData : MonoBehaviour
{
	[System.NonSerialized]
	public static bool cutScene;
}
