// Stands in for 2D Toolkit's sprite animation: a small working replacement written from this
// game's calls. Play shows the clip's frames on the object's sprite at the clip's rate; a clip
// that does not loop ends with AnimationCompleted.
using UnityEngine;

public class tk2dSpriteAnimationClip
{
	public int[] frames;
	public float fps;
	public bool loop;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public tk2dSpriteAnimationClip DefaultClip;
	public System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	bool playing;
	float clipTime;

	public void Play()
	{
		playing = true;
		clipTime = 0;
	}

	public void Stop()
	{
		playing = false;
	}

	void Update()
	{
		if (!playing)
			return;
		int frame = (int)(clipTime * DefaultClip.fps);
		clipTime += Time.deltaTime;
		if (frame >= DefaultClip.frames.Length && !DefaultClip.loop)
		{
			playing = false;
			if (AnimationCompleted != null)
				AnimationCompleted(this, DefaultClip);
			return;
		}
		GetComponent<tk2dBaseSprite>().SetSprite(DefaultClip.frames[frame % DefaultClip.frames.Length]);
	}
}
