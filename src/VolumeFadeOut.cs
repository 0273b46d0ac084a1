using UnityEngine;



/// <summary>
/// On a scene's music: while fadeOutMusic is set, the volume falls to nothing over a second.
/// </summary>
public class VolumeFadeOut : MonoBehaviour
{
	[System.NonSerialized]
	public static bool fadeOutMusic;

	public virtual void  Start()
	{
		fadeOutMusic = false;
	}

	public virtual void  Update()
	{
		if (fadeOutMusic)
		{
			audio.volume = System.Math.Max(0, audio.volume - Time.deltaTime);
		}
	}
}
