using UnityEngine;



/// <summary>
/// Options shared with the other scripts: whether the options screen is up, and automatic sign-in,
/// read from PlayerPrefs at first use (on when nothing is saved).
/// </summary>
public class ConvertJS : MonoBehaviour
{
	[System.NonSerialized]
	public static bool optionsMenuIsOn;

	[System.NonSerialized]
	public static int autoGoogleLogin = PlayerPrefs.GetInt("autoGoogleLogin", 1);

	public virtual void  SaveGame()
	{
		PlayerPrefs.SetInt("autoGoogleLogin", autoGoogleLogin);
	}
}
