using UnityEngine;



/// <summary>
/// Static flag that blocks player touches while a cutscene runs.
/// </summary>
public class CameraMatch : MonoBehaviour
{
	[System.NonSerialized]
	public static bool miscStopTouches;
}
