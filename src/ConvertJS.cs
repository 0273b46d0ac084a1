using UnityEngine;



/// <summary>
/// Options shared with the other scripts: whether the options screen is up, and automatic sign-in.
/// </summary>
public class ConvertJS : MonoBehaviour
{
	[System.NonSerialized]
	public static bool optionsMenuIsOn;

	[System.NonSerialized]
	public static int autoGoogleLogin;
}
