// Stand-in for the Unity engine: plays clips by printing what a player would hear.
using System;

namespace UnityEngine
{
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool mute;

		public void Play()
		{
			if (!mute)
				Console.WriteLine("music: " + clip.name);
		}

		public void PlayOneShot(AudioClip sound)
		{
			if (!mute)
				Console.WriteLine("sound: " + sound.name);
		}
	}
}
