/*
 * Tests drive the title scene through a host that steps frames and time, simulates taps and keys,
 * and records log lines and quit requests. Several tests reach the ready title through Title()
 * first, then check scene objects, static flags and the latest log entries after fixed run times.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The title screen's intro and buttons.
/// </summary>
public class TitleTests : EngineTest
{
	[Fact]
	public void IntroRemovesPlaintThenShowsTheButtonsAfterThreeSeconds()
	{
		new GameObject("Plaint");
		TitleScene.Build();
		Host.Frame(0.05f);
		Assert.Null(GameObject.Find("Plaint"));
		Assert.DoesNotContain("SendMessage MenuRun has no receiver!", Host.log);
		// The 0.05 s frame plus 2.9 s leaves the clock at 2.95 s, just short of three seconds, so
		// the buttons must still be absent; the next 0.2 s carries it to 3.15 s.
		Host.Run(2.9f);
		Assert.Null(GameObject.Find("ButtonPlay"));
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("menufucker"));
		Assert.Null(GameObject.Find("TitleFader"));
		Assert.NotNull(GameObject.Find("ButtonPlay"));
		Assert.Equal(new[] { "animation: facebook default", "animation: twitter default" }, Host.log.TakeLast(2));
	}

	[Fact]
	public void PlayWithNoSaveFadesOutAndLoadsTheOpening()
	{
		Title();
		GameObject camera = GameObject.Find("Camera");
		GUITexture play = GameObject.Find("ButtonPlay").guiTexture;
		Host.Tap("ButtonPlay");
		// The alpha stays at 1 right after the tap; only after 0.2 s more has it dropped to
		// 0.33333.
		Assert.Equal(1, play.color.a);
		Assert.Equal("sound: Buttons", Host.log.Last());
		Host.Run(0.2f);
		Assert.NotNull(camera.guiTexture);
		Assert.True(VolumeFadeOut.fadeOutMusic);
		Assert.True(LoadingProgress.loadIsStarting);
		Assert.Equal("Graveyard_Opening", Application.loadedLevelName);
		Assert.Equal(0.33333f, play.color.a);
	}

	[Fact]
	public void PlayWithASavedGameRestoresItsLevel()
	{
		SaveGame("House");
		Title();
		Host.Tap("ButtonPlay");
		// The loop has no frame limit, so it runs until the saved level has loaded.
		while (Application.loadedLevelName != "House")
		{
			Host.Frame(0.05f);
		}
		// The flag is set on the frame the level appears and must be cleared one frame later.
		Assert.True(LevelSerializer.IsDeserializing);
		Host.Frame(0.05f);
		Assert.False(LevelSerializer.IsDeserializing);
	}

	[Fact]
	public void AchievementsAsksForTheAchievementsScreen()
	{
		Title();
		Host.Tap("ButtonAchievements");
		Host.Run(0.2f);
		Assert.Equal("achievements screen", Host.log.Last());
	}

	[Fact]
	public void OptionsTurnTheTitleOffAndTitleButtonsIgnoreTouches()
	{
		OpenOptions();
		Assert.False(GameObject.Find("Camera").camera.enabled);
		Assert.True(OptionsMenu.optionsAreOn);
		Assert.True(ConvertJS.optionsMenuIsOn);
		Assert.False(GameObject.Find("OptBlock").collider.enabled);
		// With the title's collider off, this tap must not lead to a quit.
		Host.Tap("ButtonExit");
		Host.Run(0.2f);
		Assert.False(Host.quit);
	}

	[Fact]
	public void ExitQuits()
	{
		Title();
		Host.Tap("ButtonExit");
		Host.Run(0.2f);
		Assert.True(Host.quit);
	}

	[Fact]
	public void BackKeyQuits()
	{
		// Only the QuitOnBack part is created; the title scene is not built.
		Part<QuitOnBack>("QuitOnBack");
		Host.Key(KeyCode.Escape);
		Assert.True(Host.quit);
	}
}
