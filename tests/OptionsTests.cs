using System.Linq;
using UnityEngine;
using Xunit;

public class OptionsTests : EngineTest
{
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
		LevelSerializer.SaveDataToPlayerPrefs();
		OpenOptions();
		for (int taps = 1; taps < 6; taps++)
		{
			Host.Tap("DeleteSavedGame");
			Assert.Equal("label: Tap 'Delete' " + (6 - taps) + " more times to delete forever.", Host.log.Last());
		}
		Assert.NotEmpty(LevelSerializer.SavedGames);
		Host.Tap("DeleteSavedGame");
		Assert.Empty(LevelSerializer.SavedGames);
		Assert.Equal("", PlayerPrefs.GetString("SavedGames", null));
		Assert.Equal("label: Saved Game has been deleted!", Host.log.Last());
	}

	[Fact]
	public void DeleteTapsWithNoSavedGameDoNothing()
	{
		OpenOptions();
		Host.Tap("DeleteSavedGame");
		Assert.DoesNotContain("sound: ButtonClick", Host.log);
		Assert.DoesNotContain(Host.log, line => line.StartsWith("label:"));
	}
}
