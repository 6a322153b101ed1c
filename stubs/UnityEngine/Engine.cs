// Stand-in for the Unity engine: the frame loop, the mouse, level loading and the other static
// services that the scripts call. Engine is what the host (example/) drives in Unity's place;
// what a player would see or hear happen is written as a line on standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static int frameCount;
		static GameObject pressed;

		// The host builds the objects of level n here when a script loads it.
		public static Action<int> BuildLevel;

		// One frame: Start for new behaviours, Update, the coroutines and invokes that are due,
		// then the destroys and a level load.
		public static void Frame(float deltaTime)
		{
			frameCount++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.started || behaviour.destroyed)
					continue;
				behaviour.started = true;
				behaviour.Message("Start", null);
			}
			foreach (MonoBehaviour behaviour in Behaviours())
				if (behaviour.started && behaviour.enabled && !behaviour.destroyed)
					behaviour.Message("Update", null);
			foreach (MonoBehaviour behaviour in Behaviours())
				behaviour.RunScheduled();
			objects.RemoveAll(o => o.destroyed);
			foreach (GameObject o in objects)
				o.components.RemoveAll(c => c.destroyed);
			if (Application.levelToLoad >= 0)
				Load();
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				if (!o.destroyed)
					behaviours.AddRange(o.Behaviours());
			return behaviours;
		}

		static void Load()
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear();
			Application.loadedLevel = Application.levelToLoad;
			Application.levelToLoad = -1;
			Console.WriteLine("level " + Application.loadedLevel + " loaded");
			BuildLevel(Application.loadedLevel);
		}

		// The player presses on an object: the pointer is put on it.
		public static void MouseDown(GameObject target)
		{
			pressed = target;
			Input.mousePosition = target.transform.position;
			Mouse("OnMouseDown");
		}

		public static void MouseDrag(Vector3 screenPosition)
		{
			Input.mousePosition = screenPosition;
			Mouse("OnMouseDrag");
		}

		public static void MouseUp()
		{
			Mouse("OnMouseUp");
			pressed = null;
		}

		// Mouse events reach an object's behaviours only while it has a collider.
		static void Mouse(string message)
		{
			if (pressed == null || pressed.destroyed || pressed.GetComponent<BoxCollider>() == null)
				return;
			foreach (MonoBehaviour behaviour in pressed.Behaviours())
				if (!behaviour.destroyed)
					behaviour.Message(message, null);
		}
	}

	public sealed class Application
	{
		public static int loadedLevel;
		internal static int levelToLoad = -1;

		// Ends the level at the end of this frame and has the host build level n.
		public static void LoadLevel(int index)
		{
			levelToLoad = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("url opened: " + url);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	// A one-to-one camera: a screen point is the world point.
	public class Camera
	{
		public static readonly Camera main = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}
}
