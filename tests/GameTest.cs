using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in and the game's state are one per process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Reads what the stand-ins print, and the state of the level's objects.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static tk2dSprite Sprite(string name)
	{
		return Find(name).GetComponent<tk2dSprite>();
	}

	protected static bool Playing(string sound)
	{
		return Find(sound).GetComponent<AudioSource>().isPlaying;
	}

	// The id of the sprite that the object shows, as a name.
	protected static string Shows(string name)
	{
		return Sprite(name).Collection.spriteNames[Sprite(name).spriteId];
	}

	protected static void At(float x, float y, Vector3 position)
	{
		Assert.Equal(x, position.x, 3);
		Assert.Equal(y, position.y, 3);
	}
}
