using UnityEngine;

using System.Collections;

/// <summary>
/// On a camera: fadeOut covers the screen with black over a second.
/// </summary>
public class CameraFade : MonoBehaviour
{
	public virtual IEnumerator fadeOut()
	{
		GUITexture black = gameObject.AddComponent<GUITexture>();
		black.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		for (float alpha = Time.deltaTime; alpha < 1; alpha += Time.deltaTime)
		{
			black.color = new Color(0, 0, 0, alpha);
			yield return null;
		}
		black.color = new Color(0, 0, 0, 1);
	}
}
