using System;
using UnityEngine;

/// <summary>
/// Starts the game in Unity's place: plays levels 1 to 6, replays, plays them once more and goes
/// home, printing what a player would see and hear.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Levels.Load(1);
		foreach (string end in new[] { "replay", "home" })
		{
			Play.Level1();
			Play.Tap("next");
			Play.Level2();
			Play.Tap("next");
			Play.Level3();
			Play.Tap("next");
			Play.Level4();
			Play.Tap("next");
			Play.Level5();
			Play.Tap("next");
			Play.Level6();
			Play.Tap("rate");
			Play.Tap(end);
		}
		Console.WriteLine("stopped on level " + Application.loadedLevel);
	}
}
