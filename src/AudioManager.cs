/*
 * Plays clips chosen by enum value: each enum value's integer indexes its own clip array, so those
 * arrays must hold clips in enum order. Two flags mirror the mute state of the two sources and are
 * stored in PlayerPrefs as 1 or 0. Awake reads the flags and applies them, which needs both
 * sources already assigned.
 */
using UnityEngine;

public enum GameSounds { Dash, Jump, LevelCompletionFragment, RememberMe }

public enum GameplayElementsSounds { CrashWoddenBarrel, CrashWoddenBox, CrashPipe, CrashWoddenTable }

public enum MusicTracks { BarritasAmbiente, PinguinosAmbiente, ChocorrolesAmbiente, SkateAmbiente }

/// <summary>
/// Plays music and sounds from clips indexed by the enums above, and keeps the two mute switches
/// in PlayerPrefs.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public static AudioManager instance;

	public AudioSource music;
	public AudioSource sounds;
	public AudioClip[] gameSounds;
	public AudioClip[] gameplayElementsSounds;
	public AudioClip[] musicTracks;

	bool musicMuted;
	bool soundMuted;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);

		// A missing key reads as 0, so both start unmuted by default.
		musicMuted = PlayerPrefs.GetInt("MusicMuted") == 1;
		soundMuted = PlayerPrefs.GetInt("SoundMuted") == 1;
		music.loop = true;
		music.mute = musicMuted;
		sounds.mute = soundMuted;
	}

	public void ReproduceSound(GameSounds sound)
	{
		PlaySound(gameSounds[(int)sound]);
	}

	public void ReproduceSound(GameplayElementsSounds sound)
	{
		PlaySound(gameplayElementsSounds[(int)sound]);
	}

	void PlaySound(AudioClip clip)
	{
		// A sound asked for while muted is dropped, not kept for later.
		if (!soundMuted)
			sounds.PlayOneShot(clip);
	}

	public void ChangeMusic(MusicTracks track)
	{
		music.clip = musicTracks[(int)track];
		// The clip is set even while muted; Play is only called when music is unmuted.
		if (!musicMuted)
			music.Play();
	}

	public bool IsMusicMuted()
	{
		return musicMuted;
	}

	public bool IsSoundMuted()
	{
		return soundMuted;
	}

	public void ToggleMusic()
	{
		musicMuted = !musicMuted;
		music.mute = musicMuted;
		// Each toggle writes its flag and saves at once.
		PlayerPrefs.SetInt("MusicMuted", musicMuted ? 1 : 0);
		PlayerPrefs.Save();
	}

	public void ToggleSound()
	{
		soundMuted = !soundMuted;
		sounds.mute = soundMuted;
		PlayerPrefs.SetInt("SoundMuted", soundMuted ? 1 : 0);
		PlayerPrefs.Save();
	}
}
