/*
 * Tests the options screen on the built title scene. Each test opens it with OpenOptions, taps the
 * option colliders by name, and checks the click sounds, PlayerPrefs, the static flags, the camera
 * and blocker, and the delete countdown labels logged by GUI.Label.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The options screen.
/// </summary>
public class OptionsTests : EngineTest
{
	[Fact]
	public void ReturnSavesTheOptionsAndGivesTheTitleBack()
	{
		SaveGame("House");
		ConvertJS.autoGoogleLogin = 0;
		OpenOptions();
		Host.Tap("AutoGoogleLogin");
		Host.Tap("DeleteSavedGame");
		Host.Tap("Return");
		// After opening the screen there are three taps on options, and each one is expected to
		// log one click.
		Assert.Equal(3, Host.log.Count(line => line == "sound: ButtonClick"));
		// The flag started at 0, so one flip gives 1; finding 1 in PlayerPrefs shows that Return
		// saved it.
		Assert.Equal(1, PlayerPrefs.GetInt("autoGoogleLogin", 0));
		Assert.True(GameObject.Find("Camera").camera.enabled);
		Assert.True(GameObject.Find("OptBlock").collider.enabled);
		// The flag is still true right after the tap and false 0.15 s later, so leaving the screen
		// takes several frames.
		Assert.True(OptionsMenu.optionsAreOn);
		Host.Run(0.15f);
		Assert.False(OptionsMenu.optionsAreOn);
		Assert.False(ConvertJS.optionsMenuIsOn);
		Host.Tap("ButtonOptions");
		Host.Run(0.2f);
		Host.Tap("DeleteSavedGame");
		// After reopening, the count shows 5 again, so the delete countdown does not carry over.
		Assert.Equal("label: Tap 'Delete' 5 more times to delete forever.", Host.log.Last());
	}

	[Fact]
	public void OptionsStartBeginsANewGame()
	{
		CollectableCoins.coinsSpent = 10;
		OfficerPuzzle.evidenceNumber = 3;
		CollectableCoins.coinTotal = 5;
		CameraMatch.miscStopTouches = true;
		CameraMatchData.cutScene = true;
		GetItem.InvItemDescEnd = 1;
		GetItem.GetItemEnd = 1;
		LoadingProgress.loadIsStarting = true;
		TitleScene.Build();
		Host.Frame(0.05f);
		// One frame of the built scene is expected to reset all eight values. The expected array
		// lists them in the same order as the actual one.
		Assert.Equal(new object[] { 0, 0, 0, false, false, 0, 0, false }, new object[] { CollectableCoins.coinsSpent, OfficerPuzzle.evidenceNumber, CollectableCoins.coinTotal, CameraMatch.miscStopTouches, CameraMatchData.cutScene, GetItem.InvItemDescEnd, GetItem.GetItemEnd, LoadingProgress.loadIsStarting });
	}

	[Fact]
	public void AutoGoogleLoginFlipsTheFlagAndItsText()
	{
		ConvertJS.autoGoogleLogin = 0;
		OpenOptions();
		TextMesh text = GameObject.Find("GoogleLogin").GetComponent<TextMesh>();
		Assert.Equal("Auto Google Play Login: False", text.text);
		Host.Tap("AutoGoogleLogin");
		Assert.Equal(1, ConvertJS.autoGoogleLogin);
		Assert.Equal("Auto Google Play Login: True", text.text);
		Host.Tap("AutoGoogleLogin");
		Assert.Equal(0, ConvertJS.autoGoogleLogin);
		Assert.Equal("Auto Google Play Login: False", text.text);
	}

	[Fact]
	public void SixDeleteTapsClearEverySavedGame()
	{
		SaveGame("House");
		OpenOptions();
		for (int taps = 1; taps < 6; taps++)
		{
			Host.Tap("DeleteSavedGame");
			// Taps 1 to 5 expect 5, 4, 3, 2 and 1 more; for example, taps = 2 expects "4 more
			// times".
			Assert.Equal("label: Tap 'Delete' " + (6 - taps) + " more times to delete forever.", Host.log.Last());
		}
		Assert.NotEmpty(LevelSerializer.SavedGames);
		Host.Tap("DeleteSavedGame");
		Assert.Empty(LevelSerializer.SavedGames);
		// An empty string, not the null default, shows the list was written back. Joining an empty
		// Lookup gives "".
		Assert.Equal("", PlayerPrefs.GetString("SavedGames", null));
		Assert.Equal("label: Saved Game has been deleted!", Host.log.Last());
	}

	[Fact]
	public void DeleteTapsWithNoSavedGameDoNothing()
	{
		OpenOptions();
		Host.Tap("DeleteSavedGame");
		// With no save, a delete tap gives neither a click nor a label.
		Assert.DoesNotContain("sound: ButtonClick", Host.log);
		Assert.DoesNotContain(Host.log, line => line.StartsWith("label:"));
	}
}
