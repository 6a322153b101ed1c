using UnityEngine;

/// <summary>
/// Does the part of Unity's scenes: builds the objects that each level's scripts look up, with
/// their components and the positions, scales and alphas that the scripts tween from. Nothing
/// lies in wait off the screen's edges (x 5.4, y 3.2) but what the level brings in. No art: every
/// sprite is blank.
/// </summary>
public static class Levels
{
	static readonly tk2dSpriteCollectionData sprites = new tk2dSpriteCollectionData {
		spriteNames = new[] { "blank", "off", "on", "dry_fruit1", "dry_fruit2", "dry_fruit3", "dry_fruit4",
			"sprinkle_1", "sprinkle_2", "sprinkle_3", "sprinkle_4", "crack", "pour" }
	};

	// Loads the level as a script would, at the end of a frame, and starts it in the next.
	public static void Load(int level)
	{
		Engine.BuildLevel = Build;
		Application.LoadLevel(level);
		Play.Frame();
		Play.Frame();
	}

	// Level 0, home, has no script in the project, so nothing is built for it.
	static readonly System.Action[] builders = { () => { }, Making, Mixing, Pouring, Oven, Topping, Packing };

	static void Build(int level)
	{
		builders[level]();
	}

	static GameObject Make(string name, float x, float y, GameObject parent = null)
	{
		GameObject made = new GameObject(name);
		if (parent != null)
			made.transform.parent = parent.transform;
		made.transform.localPosition = new Vector3(x, y);
		return made;
	}

	static GameObject Sprite(string name, float x, float y, GameObject parent = null, float scale = 1, float alpha = 1)
	{
		GameObject made = Make(name, x, y, parent);
		made.transform.localScale = new Vector3(scale, scale, 1);
		tk2dSprite sprite = made.AddComponent<tk2dSprite>();
		sprite.Collection = sprites;
		sprite.color = new Color(1, 1, 1, alpha);
		return made;
	}

	static GameObject Button(string name, float x, float y, GameObject target, string touchDown, int number = 0, GameObject parent = null, float scale = 1)
	{
		GameObject made = Sprite(name, x, y, parent, scale);
		tk2dButton button = made.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.TouchDown = touchDown;
		button.number = number;
		return made;
	}

	static void Animate(GameObject sprite, bool loop)
	{
		sprite.AddComponent<tk2dSpriteAnimator>().DefaultClip = new tk2dSpriteAnimationClip { frames = new[] { 11, 12, 0 }, fps = 6, loop = loop };
	}

	static void Sounds(params string[] names)
	{
		foreach (string name in names)
			Make(name, 0, 0).AddComponent<AudioSource>();
	}

	static void Particles(params string[] names)
	{
		foreach (string name in names)
			Make(name, 0, 0).AddComponent<ParticleSystem>();
	}

	// What every level has: its script on an object named as the script, the voices and sounds,
	// the task and final effects, and its arrows, hidden.
	static GameObject Level<T>(params string[] arrows) where T : MonoBehaviour
	{
		GameObject script = Make(typeof(T).Name, 0, 0);
		script.AddComponent<T>();
		Sounds("voice1", "voice2", "voice3", "voice4", "voice5", "downsound");
		Particles("task");
		GameObject finaltask = Make("finaltask", 0, 0);
		finaltask.AddComponent<ParticleSystem>();
		finaltask.AddComponent<AudioSource>();
		foreach (string arrow in arrows)
			Sprite(arrow, 0, 0, null, 1, 0);
		return script;
	}

	static void Making()
	{
		GameObject script = Level<s1_Making>("arrw1", "arrw2", "arrw3");
		Sounds("letsplay", "picksound", "eggbreak", "saltsound");
		Particles("salty");
		GameObject bowl = Sprite("bowl", 0, 6);
		foreach (string layer in new[] { "flour", "sugar", "eg1", "eg2", "milk", "honeylayer" })
			Sprite(layer, 0, 0.2f, bowl, 0);
		Animate(Sprite("milklayer", -0.5f, 0.8f, bowl, 0), true);
		Sprite("bowl1", -4.3f, -2.4f, null, 0);
		Sprite("flour1", 0, 0, Sprite("bowl2", 2.3f, -1.5f, null, 0));
		Sprite("sugar1", 0, 0, Sprite("bowl3", 3.85f, -2.2f, null, 0));
		Sprite("mat", 0, -0.5f, Sprite("spoon", 8, 0.75f), 0);
		GameObject plate = Sprite("item1", -3.5f, 1.6f, null, 0);
		for (int butter = 1; butter <= 3; butter++)
			Sprite("butter" + butter, 0.4f * butter - 0.8f, 0.1f, plate);
		Sprite("cap1", 0, 0.6f, Sprite("item2", -4.7f, 0.2f, null, 0));
		Sprite("cap2", 0, 0.6f, Sprite("item3", -3.9f, 0.2f, null, 0));
		Sprite("item4", -3.1f, 0.2f, null, 0);
		for (int egg = 1; egg <= 2; egg++)
		{
			GameObject shell = Button("egg" + egg, 0.6f * egg - 4.9f, -2.2f, script, "EggBtn", egg);
			shell.tag = "eggs";
			Animate(shell, false);
		}
		Button("next", 8, 0.25f, script, "next");
	}

	static void Mixing()
	{
		GameObject script = Level<s2_Mixing>("arrw", "arrw1", "arrw2");
		Sounds("mixersound");
		GameObject machine = Sprite("machine", 1, -0.8f);
		Sprite("top", 0, 1.5f, machine).transform.eulerAngles = new Vector3(0, 0, 30);
		Button("btn", 1.2f, 0.2f, script, "Btn", 0, machine);
		GameObject bowl = Sprite("bowl", -8, -1.67f);
		Animate(Sprite("mix", 0, 0.2f, bowl), true);
		Sprite("rim", 0, 0.3f, bowl);
		Button("next", 8, 0.25f, script, "next");
	}

	static void Pouring()
	{
		GameObject script = Level<s3_Pouring>("arrw", "arrw1");
		Sounds("sound");
		Particles("liq");
		GameObject bowl = Sprite("bowl", 8, -1.67f);
		Make("mix", 0, 0.2f, bowl).AddComponent<tk2dTiledSprite>();
		Sprite("rim", 0, 0.3f, bowl);
		Sprite("cake", -1.5f, -1.8f).transform.localScale = new Vector3(1, 0, 1);
		Button("next", 8, -2.11f, script, "next");
	}

	static void Oven()
	{
		GameObject script = Level<s4_Oven>("arrw");
		Sounds("clocksound");
		Sprite("oven", 1.5f, -0.6f, null, 0);
		Button("door", 1.5f, -0.6f, script, "OvenBtn");
		GameObject pan = Sprite("pan", -8, -1.93f);
		Sprite("baked", 0, 0.1f, pan, 1, 0);
		Sprite("batter", 0, 0.1f, pan);
		Sprite("panrim", 0, 0.2f, pan);
		Sprite("needle", 0, 0, Sprite("clock", 4.2f, 2.2f, null, 0));
		Button("next", 8, 1.2f, script, "next");
	}

	// The plate with the cake and its toppings, hidden until they are chosen or shown.
	static void Cake(float shown)
	{
		GameObject plate = Sprite("plate", -8, -2.2f);
		Sprite("cake", 0, 0.6f, plate, shown);
		Sprite("chocolate", 0, 0.8f, plate, shown);
		Sprite("cream", 0, 0.9f, plate, 1, shown);
		Sprite("dry", 0, 1.1f, plate, 1, shown);
		for (int sprinkle = 1; sprinkle <= 4; sprinkle++)
			Sprite("sprinkle" + sprinkle, 0.3f * sprinkle - 0.75f, 1, plate, 1, shown);
	}

	static void Topping()
	{
		GameObject script = Level<s5_topping>("arrw");
		Particles("choc");
		Cake(0);
		Button("bar", 0, -0.97f, script, "ChocBtn", 0, Sprite("machine", 0, 6));
		Button("toping1", 8, 0, script, "DecoBtn", 1);
		Button("toping2", 8, -1.72f, script, "DecoBtn", 2);
		GameObject dialog = Sprite("dialog", -9, -0.36f);
		for (int option = 1; option <= 9; option++)
			Button("btn" + option, 0.8f * ((option - 1) % 3) - 0.8f, 0.8f - 0.8f * ((option - 1) / 3), script, "TopingBtn", option, dialog, 0);
		Button("next", 8, 1.26f, script, "next");
	}

	static void Packing()
	{
		GameObject script = Level<s6_Packing>("arrw");
		Cake(1);
		Sprite("cap", 0, 0.6f, Sprite("box", 2.83f, -1.83f, null, 0));
		Button("home", -0.07f, 5, script, "home");
		Button("rate", 1.85f, 5, script, "rate");
		Button("replay", -2.01f, 5, script, "replay");
	}
}
