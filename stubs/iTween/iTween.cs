// Stands in for iTween: a small working replacement written from this game's calls, with only
// the tweens, keys and types that they use. Every ease type runs as linear: a tween ends where
// and when the real one would.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBounce, easeOutElastic, easeInOutElastic, easeInOutBack }
	public enum LoopType { none, loop, pingPong }

	string type;
	Hashtable args;
	bool running;
	bool isPaused;
	float delay;
	float time;
	float elapsed;
	Vector3 from;
	Vector3 to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void PunchPosition(GameObject target, Hashtable args) { Launch(target, "punch", args); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "shake", args); }

	// Ends every tween on the object, with no callback.
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			Destroy(tween);
	}

	public static void Pause(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			tween.isPaused = true;
	}

	public static void Resume(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			tween.isPaused = false;
	}

	// A new tween takes the place of the one of the same kind running on the object.
	static void Launch(GameObject target, string type, Hashtable args)
	{
		foreach (iTween running in target.GetComponents<iTween>())
			if (running.type == type)
				Destroy(running);
		iTween tween = target.AddComponent<iTween>();
		tween.type = type;
		tween.args = args;
		tween.delay = tween.Get("delay", 0);
	}

	float Get(string key, float fallback)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	bool Shakes { get { return type == "punch" || type == "shake"; } }
	bool Local { get { return args.Contains("islocal") && (bool)args["islocal"]; } }

	Vector3 Value
	{
		get
		{
			if (type == "scale")
				return transform.localScale;
			if (type == "rotate")
				return transform.eulerAngles;
			return Local ? transform.localPosition : transform.position;
		}
		set
		{
			if (type == "scale")
				transform.localScale = value;
			else if (type == "rotate")
				transform.eulerAngles = value;
			else if (Local)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	// From where the object is once the delay is over to the axes named; a punch or shake
	// instead moves about where the object stands by the amounts named.
	void Begin()
	{
		running = true;
		from = Value;
		to = Shakes ? new Vector3(Get("x", 0), Get("y", 0), Get("z", 0)) : new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z));
		time = args.Contains("speed") ? (to - from).magnitude / Get("speed", 1) : Get("time", 1);
	}

	void Update()
	{
		if (isPaused)
			return;
		if (!running)
		{
			delay -= Time.deltaTime;
			if (delay > 0)
				return;
			Begin();
		}
		elapsed += Time.deltaTime;
		float percent = time > 0 ? Math.Min(elapsed / time, 1) : 1;
		if (percent < 1)
		{
			float wave = (float)Math.Sin(Math.PI * percent * (type == "shake" ? 4 : 1));
			Value = Shakes ? from + to * wave : from + (to - from) * percent;
			return;
		}
		Value = Shakes ? from : to;
		LoopType loop = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		elapsed = 0;
		if (loop == LoopType.pingPong)
		{
			Vector3 back = from;
			from = to;
			to = back;
		}
		if (loop != LoopType.none)
			return;
		Destroy(this);
		string oncomplete = args["oncomplete"] as string;
		GameObject target = args["oncompletetarget"] as GameObject ?? gameObject;
		if (!string.IsNullOrEmpty(oncomplete))
			target.SendMessage(oncomplete);
	}
}
