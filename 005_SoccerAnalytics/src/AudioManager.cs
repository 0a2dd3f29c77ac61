using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the game's sounds by clip name on a pool of audio sources, and one music track at a time
/// with fades.
/// </summary>
public class AudioManager : MonoBehaviour
{
	private const string SOUNDS_ENABLED_KEY = "sounds_enabled";
	private const int SOUND_SOURCES = 8;

	public AudioClip[] clips = new AudioClip[0];

	private Dictionary<string, AudioClip> clipsByName = new Dictionary<string, AudioClip>();
	private List<AudioSource> soundSources = new List<AudioSource>();
	private AudioSource musicSource;
	private string lastMusic = string.Empty;
	private Coroutine musicFade;

	public bool SoundsEnabled
	{
		get { return PlayerPrefs.GetInt(SOUNDS_ENABLED_KEY, 1) == 1; }
		set { PlayerPrefs.SetInt(SOUNDS_ENABLED_KEY, value ? 1 : 0); }
	}

	protected void Initialize()
	{
		foreach (AudioClip clip in clips)
			clipsByName[clip.name] = clip;

		for (int i = 0; i < SOUND_SOURCES; i++)
			soundSources.Add(NewSource());
		musicSource = NewSource();
		musicSource.loop = true;
	}

	private AudioSource NewSource()
	{
		AudioSource source = gameObject.AddComponent<AudioSource>();
		source.playOnAwake = false;
		return source;
	}

	/// <summary>
	/// A scene brings clips of its own; they take the place of those with the same name.
	/// </summary>
	public void ReplaceSceneClips(AudioClip[] sceneClips)
	{
		foreach (AudioClip clip in sceneClips)
			clipsByName[clip.name] = clip;
	}

	public AudioClip GetAudioClip(string clipName)
	{
		AudioClip clip;
		clipsByName.TryGetValue(clipName, out clip);
		return clip;
	}

	public AudioSource PlaySound(string clipName, float volume = 1f)
	{
		return PlaySound(clipName, volume, false);
	}

	public AudioSource PlaySound(string clipName, bool loop)
	{
		return PlaySound(clipName, 1f, loop);
	}

	private AudioSource PlaySound(string clipName, float volume, bool loop)
	{
		AudioClip clip = GetAudioClip(clipName);
		if (clip == null || !SoundsEnabled)
			return null;

		// A free source plays the sound; with none free, the first one is taken over.
		AudioSource source = soundSources.Find(s => !s.isPlaying);
		if (source == null)
			source = soundSources[0];
		source.clip = clip;
		source.volume = volume;
		source.loop = loop;
		source.Play();
		return source;
	}

	public void PlaySoundDelayed(string clipName, float delay)
	{
		StartCoroutine(PlaySoundAfter(clipName, delay));
	}

	public void PlaySoundWithDelay(string clipName, float delay)
	{
		StartCoroutine(PlaySoundAfter(clipName, delay));
	}

	private IEnumerator PlaySoundAfter(string clipName, float delay)
	{
		yield return new WaitForSeconds(delay);
		PlaySound(clipName);
	}

	public void StopSound(string clipName)
	{
		foreach (AudioSource source in soundSources)
		{
			if (source.clip != null && source.clip.name == clipName)
				source.Stop();
		}
	}

	// A sound whose source sits in the world, where it is heard from.
	public void Play3DSound(AudioSource source)
	{
		source.mute = !SoundsEnabled;
		source.Play();
	}

	// Music
	public string GetLastMusic()
	{
		return lastMusic;
	}

	public float GetMusicVolume()
	{
		return musicSource.volume;
	}

	public void SetMusicVolume(float volume)
	{
		musicSource.volume = volume;
	}

	/// <summary>
	/// After delay, the track starts silent and rises to volume over fadeTime.
	/// </summary>
	public void FadeInMusic(string clipName, float fadeTime, float volume, float delay)
	{
		lastMusic = clipName;
		StartMusicFade(FadeInMusicTask(GetAudioClip(clipName), fadeTime, volume, delay));
	}

	private IEnumerator FadeInMusicTask(AudioClip clip, float fadeTime, float volume, float delay)
	{
		yield return new WaitForSeconds(delay);
		musicSource.clip = clip;
		musicSource.volume = 0f;
		musicSource.Play();
		for (float t = 0f; t < fadeTime; t += Time.deltaTime)
		{
			musicSource.volume = Mathf.Lerp(0f, volume, t / fadeTime);
			yield return null;
		}
		musicSource.volume = volume;
	}

	public void FadeOutMusic(float fadeTime)
	{
		lastMusic = string.Empty;
		StartMusicFade(FadeOutMusicTask(fadeTime));
	}

	private IEnumerator FadeOutMusicTask(float fadeTime)
	{
		float startVolume = musicSource.volume;
		for (float t = 0f; t < fadeTime; t += Time.deltaTime)
		{
			musicSource.volume = Mathf.Lerp(startVolume, 0f, t / fadeTime);
			yield return null;
		}
		musicSource.Stop();
	}

	public void StopMusic()
	{
		if (musicFade != null)
			StopCoroutine(musicFade);
		lastMusic = string.Empty;
		musicSource.Stop();
	}

	private void StartMusicFade(IEnumerator fade)
	{
		if (musicFade != null)
			StopCoroutine(musicFade);
		musicFade = StartCoroutine(fade);
	}
}
