using System;
using UnityEngine;

/// <summary>
/// Plays as a player does, only through touches and drags, each time once the game offers the
/// step: a button once it is enabled and on the screen, a drag once the object has its handler.
/// </summary>
public static class Play
{
	const float Step = 0.02f;
	// The pick-up areas of the flour and the sugar, and a point over the mixing bowl.
	static readonly Vector3 Flour = new Vector3(2.3f, -1.0f);
	static readonly Vector3 Sugar = new Vector3(3.85f, -1.75f);
	public static readonly Vector3 IntoBowl = new Vector3(0, -1.2f);

	public static void Frame()
	{
		Engine.Frame(Step);
	}

	// Runs the frames until the game offers what is asked, for a minute of play at most.
	public static void Until(Func<bool> offered)
	{
		for (int frame = 0; !offered(); frame++)
		{
			if (frame == 3000)
				throw new TimeoutException("the game did not offer the next step");
			Frame();
		}
	}

	public static bool Offered(string button)
	{
		GameObject offered = GameObject.Find(button);
		Vector3 at = offered.transform.position;
		return offered.GetComponent<tk2dButton>().enabled && Math.Abs(at.x) < 5.4f && Math.Abs(at.y) < 3.2f;
	}

	public static void Tap(string button)
	{
		Until(() => Offered(button));
		Touch(button);
	}

	// A press and a release, whether or not the game offers it.
	public static void Touch(string name)
	{
		Engine.MouseDown(GameObject.Find(name));
		Frame();
		Engine.MouseUp();
		Frame();
	}

	// Waits until the object carries its drag handler, then drags it along the path and lets go.
	public static void Drag<T>(string name, params Vector3[] path) where T : MonoBehaviour
	{
		GameObject dragged = GameObject.Find(name);
		Until(() => dragged.GetComponent<T>() != null);
		Frame();
		Engine.MouseDown(dragged);
		foreach (Vector3 point in path)
		{
			Engine.MouseDrag(point);
			Frame();
		}
		Engine.MouseUp();
		Frame();
	}

	// Trips 1 to 3 take flour, trips 4 to 6 sugar.
	public static void SpoonTrip(int trip)
	{
		Drag<s1_drag>("spoon", trip <= 3 ? Flour : Sugar, IntoBowl);
	}

	public static void Spoon()
	{
		for (int trip = 1; trip <= 6; trip++)
			SpoonTrip(trip);
	}

	public static void Butter()
	{
		Drag<s1_drag>("item1", IntoBowl);
	}

	public static void Egg(int egg)
	{
		Drag<s1_drag>("egg" + egg, IntoBowl);
		Tap("egg" + egg);
	}

	// Milk, honey and salt.
	public static void Liquids()
	{
		for (int item = 2; item <= 4; item++)
			Drag<s1_drag>("item" + item, IntoBowl);
	}

	public static void Level1()
	{
		Spoon();
		Butter();
		Egg(1);
		Egg(2);
		Liquids();
		Until(() => Offered("next"));
	}

	public static void Level2()
	{
		Drag<s2_drag>("bowl", new Vector3(0.5f, -1));
		Tap("btn");
		Tap("btn");
		Until(() => Offered("next"));
	}

	public static void Level3()
	{
		Drag<s3_drag>("bowl", new Vector3(-1.5f, -1));
		Until(() => Offered("next"));
	}

	public static void Level4()
	{
		Tap("door");
		Drag<s4_drag>("pan", new Vector3(1.5f, -1));
		Tap("door");
		Until(() => Offered("next"));
	}

	// Chocolate, cream and the second dry fruit from menu 1, the four sprinkles from menu 2.
	public static void Level5()
	{
		Tap("bar");
		Tap("toping1");
		Tap("btn1");
		Tap("btn3");
		Tap("toping2");
		for (int sprinkle = 6; sprinkle <= 9; sprinkle++)
			Tap("btn" + sprinkle);
		Until(() => Offered("next"));
	}

	public static void Level6()
	{
		Drag<s6_drag>("plate", new Vector3(2.5f, -1.5f));
		Until(() => Offered("replay"));
	}
}
