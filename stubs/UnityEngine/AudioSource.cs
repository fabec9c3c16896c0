// Stand-in for the Unity engine: plays clips by printing what a player would hear.
using System;

namespace UnityEngine
{
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool mute;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			if (!mute)
				Console.WriteLine("music: " + clip.name);
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip sound)
		{
			if (!mute)
				Console.WriteLine("sound: " + sound.name);
		}
	}
}
