/*
 * Builds the title scene's objects and wires their script fields, like the scene would. Scripts
 * and Host.Tap later look objects up by name with GameObject.Find, which skips inactive objects,
 * so these names must match what they look for. The options camera's OptionsMenu gets the title
 * camera, the blocker, a click source and a sign-in label. The buttons parent and the two icons
 * start inactive, so the buttons cannot be found or tapped until something turns them back on.
 */
using UnityEngine;

/// <summary>
/// The title scene's objects, made with the game's classes and wired as the scene wires them.
/// </summary>
public static class TitleScene
{
	public static void Build()
	{
		GameObject title = new GameObject("Camera");
		// The MainCamera tag lets Camera.main return this camera, and Host.Tap aims at colliders
		// through it.
		title.tag = "MainCamera";
		title.AddComponent<Camera>();
		title.AddComponent<CameraFade>();
		GameObject optBlock = new GameObject("OptBlock");
		optBlock.AddComponent<Collider>();
		GameObject options = new GameObject("OptionsCamera");
		options.AddComponent<Camera>();
		options.AddComponent<ConvertJS>();
		OptionsMenu optionsMenu = options.AddComponent<OptionsMenu>();
		optionsMenu.cam = title;
		optionsMenu.optBlock = optBlock;
		optionsMenu.buttonClick = new GameObject("ButtonClick");
		optionsMenu.buttonClick.AddComponent<AudioSource>();
		optionsMenu.googleLogin = new GameObject("GoogleLogin");
		optionsMenu.googleLogin.AddComponent<TextMesh>().text = "Auto Google Play Login: True";
		string[] optionNames = { "Return", "AutoGoogleLogin", "DeleteSavedGame" };
		for (int i = 0; i < optionNames.Length; i++)
		{
			GameObject option = new GameObject(optionNames[i]);
			option.AddComponent<Collider>();
			// Each option is placed at y = -2, 0 and 2, all at z 5. Physics.Raycast only hits
			// within 0.5 units of a collider's centre, so these 2-unit gaps mean a tap hits
			// exactly one option.
			option.transform.position = new Vector3(0, 2 * i - 2, 5);
		}
		new GameObject("DONTDESTROY").AddComponent<GameProgress>();
		new GameObject("Slider").AddComponent<Slider>();
		// This object must exist before the button loop, because each Menu looks it up by name for
		// loadingGO.
		new GameObject("LoadLevel").AddComponent<LoadingProgress>();
		new GameObject("TitleFader");
		new GameObject("menufucker").AddComponent<Menu>().noTouch = true;
		GameObject buttons = new GameObject("Buttons");
		buttons.AddComponent<AudioSource>();
		string[] buttonNames = { "ButtonPlay", "ButtonAchievements", "ButtonOptions", "ButtonExit" };
		for (int i = 0; i < buttonNames.Length; i++)
		{
			GameObject button = new GameObject(buttonNames[i]);
			button.transform.parent = buttons.transform;
			// The positions are viewport points. ButtonPlay's rectangle is 300 + 200 by 311 + 50
			// pixels, and a tap lands at its centre (400, 336). The 0.15 step is 72 pixels, wider
			// than the 50-pixel height, so the buttons never overlap.
			button.transform.position = new Vector3(0.5f, 0.7f - 0.15f * i, 0);
			button.AddComponent<GUITexture>().pixelInset = new Rect(-100, -25, 200, 50);
			Menu menu = button.AddComponent<Menu>();
			menu.cam = title;
			menu.optBlock = optBlock;
			menu.loadingGO = GameObject.Find("LoadLevel");
		}
		// This has to come before buttons.SetActive(false), because Find cannot see a button under
		// an inactive parent.
		GameObject.Find("ButtonAchievements").AddComponent<Achievements>();
		GameObject music = new GameObject("Music");
		music.AddComponent<AudioSource>();
		music.AddComponent<VolumeFadeOut>();
		new GameObject("QuitOnBack").AddComponent<QuitOnBack>();
		OpeningTitle openingTitle = new GameObject("OpeningTitle").AddComponent<OpeningTitle>();
		openingTitle.buttons = buttons;
		openingTitle.facebook = new GameObject("facebook");
		openingTitle.twitter = new GameObject("twitter");
		buttons.SetActive(false);
		foreach (GameObject icon in new[] { openingTitle.facebook, openingTitle.twitter })
		{
			icon.AddComponent<Animation>();
			icon.SetActive(false);
		}
	}
}
