using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine and the game's flags at rest.
/// </summary>
public abstract class EngineTest
{
	protected EngineTest()
	{
		Host.Reset();
		OptionsMenu.optionsAreOn = false;
		ConvertJS.optionsMenuIsOn = false;
		OpeningVar.openingStart = false;
		VolumeFadeOut.fadeOutMusic = false;
		CameraMatch.miscStopTouches = false;
		LevelSerializer.SavedGames.Clear();
	}

	protected static T Part<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	protected static void SaveGame(string level)
	{
		LevelSerializer.SavedGames.Add(LevelSerializer.PlayerName, new List<LevelSerializer.SaveEntry> { new LevelSerializer.SaveEntry { Data = level } });
	}

	/// <summary>
	/// The title scene once its intro has shown the buttons.
	/// </summary>
	protected static void Title()
	{
		TitleScene.Build();
		Host.Run(3.1f);
	}

	protected static void OpenOptions()
	{
		Title();
		Host.Tap("ButtonOptions");
		Host.Run(0.2f);
	}
}
