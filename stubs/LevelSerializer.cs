// Stand-in for the UnitySerializer plug-in's LevelSerializer: not the plug-in. A saved game's Data
// names the level that it restores; saves are kept in PlayerPrefs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Saved games by player name, and the restore of a saved level.
/// </summary>
public static class LevelSerializer
{
	/// <summary>
	/// One saved game.
	/// </summary>
	public class SaveEntry
	{
		public string Data;
	}

	/// <summary>
	/// Saves by player name; a name with no saves reads as an empty list.
	/// </summary>
	public class Lookup : Dictionary<string, List<SaveEntry>>
	{
		public new List<SaveEntry> this[string name] => TryGetValue(name, out List<SaveEntry> saves) ? saves : new List<SaveEntry>();
	}

	[System.NonSerialized]
	public static string PlayerName = "Player";

	[System.NonSerialized]
	public static bool IsDeserializing;

	static Lookup savedGames;

	/// <summary>
	/// Read from PlayerPrefs at first use: a line a player, its saves' data after it, all tab-separated.
	/// </summary>
	public static Lookup SavedGames
	{
		get
		{
			if (savedGames == null)
			{
				savedGames = new Lookup();
				foreach (string[] saves in PlayerPrefs.GetString("SavedGames", "").Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(line => line.Split('\t')))
				{
					savedGames.Add(saves[0], saves.Skip(1).Select(data => new SaveEntry { Data = data }).ToList());
				}
			}
			return savedGames;
		}
	}

	public static void SaveDataToPlayerPrefs()
	{
		PlayerPrefs.SetString("SavedGames", string.Join("\n", SavedGames.Select(player => string.Join("\t", player.Value.Select(save => save.Data).Prepend(player.Key)))));
	}

	/// <summary>
	/// Loads the level that the data names; IsDeserializing stays true until that level has run its
	/// first frame.
	/// </summary>
	public static void LoadSavedLevel(string data)
	{
		IsDeserializing = true;
		Application.LoadLevel(data);
		GameObject loader = new GameObject("LevelLoader");
		UnityEngine.Object.DontDestroyOnLoad(loader);
		loader.AddComponent<MonoBehaviour>().StartCoroutine(Restored(loader));
	}

	static IEnumerator Restored(GameObject loader)
	{
		yield return null;
		IsDeserializing = false;
		UnityEngine.Object.Destroy(loader);
	}
}
