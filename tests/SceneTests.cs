/*
 * Tests the game scenes' scripts by building their objects by hand with Part, then running timed
 * frames through Host. They check the sounds, animations and level loads that Debug.Log records,
 * plus active, enabled, position and angle state. Timed checks run to just before and just after a
 * moment, so the wait values bracket the time the script should act. LoadSavedLevel sets
 * IsDeserializing, which its loader clears in the first frame's coroutine step, after every Start
 * has run.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The game scenes' scripts: cutscenes, end stats, music, officer, rotation, Plaint.
/// </summary>
public class SceneTests : EngineTest
{
	[Fact]
	public void GraveyardOpeningRunsOnceFromFaceCameraToLetter()
	{
		Opening o = Part<Light>("Opening").gameObject.AddComponent<Opening>();
		// Each GameObject field declared on Opening gets an object named after that field,
		// carrying audio, animation, GUI text and a camera. Log lines such as "sound: music"
		// therefore carry field names.
		foreach (FieldInfo field in typeof(Opening).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.DeclaringType == typeof(Opening)))
		{
			GameObject part = Part<AudioSource>(field.Name).gameObject;
			part.AddComponent<Animation>();
			part.AddComponent<GUIText>();
			part.AddComponent<Camera>();
			field.SetValue(o, part);
		}
		o.mainCam.tag = "MainCamera";
		o.mainCam.AddComponent<CameraFade>();
		// newsCam starts disabled, and the last check expects it enabled.
		o.newsCam.camera.enabled = false;
		o.openCam = Part<Camera>("OpenCam");
		o.treeCam = Part<Camera>("TreeCam");
		foreach (GameObject hidden in new[] { o.dust, o.letter, o.faceCamera, o.attackCamera, o.graveDigger2 })
		{
			hidden.SetActive(false);
		}
		Part<OpeningVar>("OpeningVar").SendMessage("SetVarOn");
		Host.Run(12.1f);
		Assert.Equal(new[] { "sound: music", "sound: digging" }, Host.log);
		// At 12.1 s the face camera is showing and the main camera is off; 3.1 s later that is
		// reversed.
		Assert.Equal(new[] { true, false }, new[] { o.faceCamera.activeSelf, o.mainCam.camera.enabled });
		Host.Run(3.1f);
		Assert.Equal(new[] { false, true }, new[] { o.faceCamera.activeSelf, o.mainCam.camera.enabled });
		Host.Run(30);
		Assert.Equal(new[] { "sound: music", "sound: digging", "animation: treeCamAni default", "sound: twigSnap", "sound: twigSnap", "animation: ghost default", "sound: evilLaugh", "animation: newspaper default" }, Host.log);
		Assert.Equal(new[] { true, false, true, false, false, true, false, true }, new[] { o.dust.activeSelf, o.graveDigger1.activeSelf, o.graveDigger2.activeSelf, o.attackCamera.activeSelf, o.mainCam.activeSelf, o.newsCam.camera.enabled, o.light.enabled, o.letter.activeSelf });
		// Alpha 1 means CameraFade.fadeOut ran to the end, since it sets full black only after its
		// loop.
		Assert.Equal(1, o.mainCam.guiTexture.color.a);
	}

	static Opening EndStats()
	{
		GameObject camera = Part<CameraFade>("Camera").gameObject;
		camera.AddComponent<Camera>();
		camera.tag = "MainCamera";
		Part<LoadingProgress>("LoadLevel");
		foreach (string name in new[] { "Stats", "Wall", "FarAway" })
		{
			GameObject target = Part<Collider>(name).gameObject;
			target.tag = name == "Wall" ? "Untagged" : "ActionObject";
			// Targets sit at x = name length (Stats 5, Wall 4, FarAway 7), at least one unit
			// apart, so each tap hits only its own collider. FarAway is at z 11, beyond the ten
			// units in the test name.
			target.transform.position = new Vector3(name.Length, 0, name == "FarAway" ? 11 : 5);
		}
		Opening o = Part<Opening>("Credits");
		o.credits = true;
		o.digging = Part<AudioSource>("Digging").gameObject;
		o.tapToCont = Part<GUITexture>("TapToContinue");
		o.tapToCont.enabled = false;
		o.playerStats = Part<SM_moveThis>("PlayerStats").gameObject;
		// This moves PlayerStats up one unit for each second it runs.
		o.playerStats.GetComponent<SM_moveThis>().translationSpeedY = 1;
		return o;
	}

	[Theory]
	[InlineData(10, "CarTrunkTrueEnding")]
	[InlineData(9, "Menu")]
	public void EndStatsTakeTwoTapsThenLoadTheEndingThatCoinsPick(int coinsSpent, string level)
	{
		CollectableCoins.coinsSpent = coinsSpent;
		Opening o = EndStats();
		Host.Run(3.5f);
		// At one unit a second, 3.3 means the stats moved for 3.3 of the 3.5 s. After the tap and
		// 9 more seconds they have moved only one more unit.
		Assert.Equal(3.3f, o.playerStats.transform.position.y);
		Assert.False(o.tapToCont.enabled);
		Host.Run(1);
		Assert.True(o.tapToCont.enabled);
		Host.Tap("Stats");
		Host.Run(9);
		Assert.Equal(4.3f, o.playerStats.transform.position.y);
		Assert.True(o.tapToCont.enabled);
		GameObject camera = GameObject.Find("Camera");
		Host.Tap("Stats");
		// The fade is under way once the camera has a GUITexture, because fadeOut adds one.
		Assert.NotNull(camera.guiTexture);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(level == "Menu", VolumeFadeOut.fadeOutMusic);
	}

	[Fact]
	public void EndStatsIgnoreTapsBeforeThePromptOrOffAnActionObjectWithinTenUnits()
	{
		Opening o = EndStats();
		// The first tap, at 3 s, comes before the prompt. The Wall tap is untagged and FarAway is
		// out of range, so the prompt stays.
		Host.Run(3);
		Host.Tap("Stats");
		Host.Run(1.5f);
		Host.Tap("Wall");
		Host.Tap("FarAway");
		Assert.True(o.tapToCont.enabled);
	}

	[Fact]
	public void FirstUpdatePlaysThenLoadsTheHouseAt21Seconds()
	{
		GameObject camera = Part<CameraFade>("CamOpening").gameObject;
		Part<LoadingProgress>("LoadLevel");
		Part<AudioSource>("Intro").gameObject.AddComponent<PlayOnFirstUpdate>();
		Host.Run(0.6f);
		Assert.Equal(new[] { "sound: Intro" }, Host.log);
		// Twelve frames plus 406 frames give 20.9 s with no load yet; four more frames, to 21.1 s,
		// load House.
		Host.Run(20.3f);
		Assert.Equal("", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("House", Application.loadedLevelName);
		Assert.True(VolumeFadeOut.fadeOutMusic);
		Assert.NotNull(camera.guiTexture);
	}

	[Fact]
	public void MusicFadesOutWhileTheFlagIsSetUntilTheNextSceneStarts()
	{
		VolumeFadeOut.fadeOutMusic = true;
		AudioSource music = Part<AudioSource>("Music");
		music.gameObject.AddComponent<VolumeFadeOut>();
		Host.Frame(0.05f);
		// Start clears the flag on the first frame, so the test sets it again to begin the fade.
		Assert.False(VolumeFadeOut.fadeOutMusic);
		VolumeFadeOut.fadeOutMusic = true;
		Host.Run(0.5f);
		// The volume drops by deltaTime each frame: 10 frames of 0.05 leave 0.5. After 1.1 s,
		// Math.Max keeps it at 0 instead of going negative.
		Assert.Equal(0.5f, music.volume, 3);
		Host.Run(0.6f);
		Assert.Equal(0, music.volume);
	}

	[Fact]
	public void BasementShowsTheScytheUntilCloseDoorHandsBack()
	{
		Camera main = Part<Camera>("Camera");
		GameObject scythe = Part<Animation>("Scythe").gameObject;
		scythe.AddComponent<AudioSource>();
		OpeningCinBasement basement = Part<Camera>("Basement").gameObject.AddComponent<OpeningCinBasement>();
		basement.gameObject.AddComponent<AudioSource>();
		basement.door = Part<Animation>("Door").gameObject;
		Host.Frame(0.05f);
		Assert.True(CameraMatch.miscStopTouches);
		// The first frame moves the door to fixed x and y angle values.
		Assert.Equal(12.1309f, basement.door.transform.position.x);
		Assert.Equal(67.78337f, basement.door.transform.eulerAngles.y);
		Assert.True(basement.camera.enabled);
		Assert.False(main.enabled);
		Host.Run(2.1f);
		Assert.Equal(new[] { "animation: Scythe default" }, Host.log);
		Host.Run(1);
		Assert.Equal("sound: Scythe", Host.log.Last());
		basement.SendMessage("CloseDoor");
		// CloseDoor plays the door clip in the same call; the basement handback follows 2.6 s
		// later.
		Assert.Equal("animation: Door CloseDoorInBasement", Host.log.Last());
		Host.Run(2.6f);
		Assert.Equal("sound: Basement", Host.log.Last());
		Assert.False(scythe.activeSelf);
		Assert.True(main.enabled);
		Assert.False(basement.camera.enabled);
		Assert.False(CameraMatch.miscStopTouches);
		Assert.False(basement.gameObject.activeSelf);
	}

	[Fact]
	public void ForestBlocksTouchesForFourSeconds()
	{
		Camera main = Part<Camera>("Camera");
		OpeningForest forest = Part<OpeningForest>("Forest");
		// Touches are blocked and the camera is off at 3.9 s, and both are released by 4.1 s.
		Host.Run(3.9f);
		Assert.True(CameraMatch.miscStopTouches);
		Assert.False(main.enabled);
		Host.Run(0.2f);
		Assert.False(CameraMatch.miscStopTouches);
		Assert.True(main.enabled);
		Assert.False(forest.gameObject.activeSelf);
	}

	[Fact]
	public void BasementAndForestDoNothingWhileASaveRestores()
	{
		// LoadLevel destroys only objects that already exist, so everything made after this call
		// survives. Their first-frame Start still sees IsDeserializing as true.
		LevelSerializer.LoadSavedLevel("Basement");
		Camera main = Part<Camera>("Camera");
		Part<OpeningCinBasement>("Basement");
		Part<OpeningForest>("Forest");
		Host.Run(5);
		Assert.True(main.enabled);
		Assert.False(CameraMatch.miscStopTouches);
		Assert.NotNull(GameObject.Find("Forest"));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void OfficerIsHiddenAfterARestoreUnlessHeShouldBeActive(bool shouldBeActive)
	{
		LevelSerializer.LoadSavedLevel("Library");
		GameObject officer = new GameObject("Officer");
		OfficerLibrary library = Part<OfficerLibrary>("Library");
		Host.Frame(0.05f);
		Assert.True(officer.activeSelf);
		if (shouldBeActive)
		{
			library.SendMessage("OfficerShouldBeActive");
		}
		// Checking on a second frame gives the script a frame after the restore flag has cleared.
		Host.Frame(0.05f);
		Assert.Equal(shouldBeActive, officer.activeSelf);
	}

	[Theory]
	[InlineData(true, false, false, 0, 90, 0)]
	[InlineData(false, true, false, 90, 0, 0)]
	[InlineData(false, false, true, 0, 0, 90)]
	[InlineData(false, false, false, 20, 20, 20)]
	public void RotateTurnsAboutTheAxisItsFlagPicks(bool rotateX, bool rotateFan, bool rotateCrystal, float x, float y, float z)
	{
		Rotate rotate = Part<Rotate>("Spinner");
		rotate.rotateSpeed = 90;
		rotate.rotateX = rotateX;
		rotate.rotateFan = rotateFan;
		rotate.rotateCrystal = rotateCrystal;
		// 20 frames of 0.05 s at speed 90 turn the flagged axis by 90 degrees. The case with no
		// flag expects 20 degrees on all three axes.
		Host.Run(1);
		Assert.Equal(new Vector3(x, y, z), rotate.transform.eulerAngles);
	}

	[Fact]
	public void PlaintSurvivesALevelLoad()
	{
		Part<Plaint>("Plaint");
		new GameObject("Other");
		Host.Frame(0.05f);
		// LoadLevel keeps only objects marked by DontDestroyOnLoad. The frame before it lets
		// Plaint's own code mark itself, while Other is destroyed.
		Application.LoadLevel("Menu");
		Assert.NotNull(GameObject.Find("Plaint"));
		Assert.Null(GameObject.Find("Other"));
	}
}
