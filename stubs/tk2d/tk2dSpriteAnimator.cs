// Stand-in for the 2D Toolkit: plays clips of its library frame by frame, raising the clips'
// events and the end of a clip that plays once; prints the clip it starts.
using System;
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
	public tk2dSpriteAnimationClip[] Library;
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> AnimationEventTriggered;
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;

	tk2dSpriteAnimationClip current;
	float time;
	int frame;
	bool playing;
	bool paused;

	public tk2dSpriteAnimationClip DefaultClip { get { return Library[0]; } }

	public void Play(string name)
	{
		tk2dSpriteAnimationClip clip = Array.Find(Library, c => c.name == name);
		if (clip == null)
			Console.WriteLine(this.name + " has no clip " + name);
		else
			PlayClip(clip);
	}

	/// <summary>
	/// Plays the current clip, or the default one, from its start.
	/// </summary>
	public void Play()
	{
		PlayClip(current ?? DefaultClip);
	}

	void PlayClip(tk2dSpriteAnimationClip clip)
	{
		current = clip;
		time = 0;
		frame = 0;
		playing = true;
		Console.WriteLine(name + " plays " + clip.name);
	}

	public void Pause() { paused = true; }
	public void Resume() { paused = false; }

	public bool IsPlaying(string name)
	{
		return playing && current.name == name;
	}

	void Update()
	{
		if (!playing || paused)
			return;
		tk2dSpriteAnimationClip clip = current;
		time += Time.deltaTime;
		while (playing && current == clip && frame < (int)(time * clip.fps))
		{
			frame++;
			if (frame == clip.frames && clip.loop)
			{
				frame = 0;
				time -= clip.frames / clip.fps;
			}
			else if (frame == clip.frames)
			{
				frame = clip.frames - 1;
				playing = false;
				if (AnimationCompleted != null)
					AnimationCompleted(this, clip);
				return;
			}
			if (Array.IndexOf(clip.eventFrames, frame) >= 0 && AnimationEventTriggered != null)
				AnimationEventTriggered(this, clip, frame);
		}
	}
}
