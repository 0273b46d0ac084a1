using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host for the title screen: builds its objects, then runs frames for each line read
/// ("tap NAME", a tap and half a second; "back"; "wait SECONDS") until the input ends or the game
/// quits.
/// </summary>
public static class Program
{
	public static void Main()
	{
		TitleScene.Build();
		Host.Frame(0);
		for (string line; !Host.quit && (line = Console.ReadLine()) != null;)
		{
			string[] words = line.Split(' ');
			if (words[0] == "back")
			{
				Host.Key(KeyCode.Escape);
			}
			else if (words[0] == "wait")
			{
				Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
			}
			else if (words[0] == "tap" && GameObject.Find(words[1]))
			{
				Host.Tap(words[1]);
				Host.Run(0.5f);
			}
		}
	}
}
