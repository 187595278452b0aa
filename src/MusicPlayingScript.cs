/*
 * Keeps one audio object alive across scene loads to play looping background music and one-shot
 * effects, driven by static flags that other scripts set. Awake lets only the first instance
 * survive and publishes it as @delegate. Start attaches two AudioSources: one for music and the
 * static source for effects. Each Update compares currentMusicFlag with targetMusicFlag and plays
 * or stops the music when they differ, stops it when Monitor.isMusicOn is 2, plays queued blast
 * effects and mutes effects from Monitor.isEffectsOn.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicPlayingScript : MonoBehaviour
{

	public AudioClip bgMusic;
	public AudioClip blastEffect;
	public AudioClip buttonEffect;

	private AudioSource backgroundMusic;
	[NonSerialized]
	public static String currentMusicFlag;
	[NonSerialized]
	public static String targetMusicFlag;

	[NonSerialized]
	public static bool isCreated;
	[NonSerialized]
	public static AudioSource source;

	[NonSerialized]
	public static MusicPlayingScript @delegate;

	public void Awake()
	{
		DontDestroyOnLoad(transform.gameObject);
		targetMusicFlag = "menu";

		// PlayerPrefs.GetInt returns 0 for a missing key, so a first launch stores 1, which Start
		// then reads into Monitor.isMusicOn.
		if (PlayerPrefs.GetInt("music") == 0) {
			PlayerPrefs.SetInt("music", 1);
		}

		if (PlayerPrefs.GetInt("effects") == 0) {
			PlayerPrefs.SetInt("effects", 1);
		}

		// Destroy only takes effect at the end of the frame, so the duplicate returns at once and
		// leaves @delegate on the first instance.
		if (isCreated) {
			Destroy(transform.gameObject);
			return;
		}

		@delegate = this;

		isCreated = true;
	}

	public void Start(){
		Monitor.isMusicOn = PlayerPrefs.GetInt("music", 1);
		this.backgroundMusic = this.gameObject.AddComponent<AudioSource>();
		this.backgroundMusic.loop = true;
		this.backgroundMusic.playOnAwake = true;
		this.backgroundMusic.clip = this.bgMusic;
		this.backgroundMusic.volume = 1f;
		this.backgroundMusic.pitch = 1f;
		this.backgroundMusic.rolloffMode = AudioRolloffMode.Linear;
		source = this.gameObject.AddComponent<AudioSource>();
		source.volume = 1f;
		source.pitch = 1f;
		source.rolloffMode = AudioRolloffMode.Linear;
	}

	public void Update()
	{
		if (Monitor.isMusicOn == 1 && currentMusicFlag != targetMusicFlag) {
			if (targetMusicFlag == "menu") {
				this.backgroundMusic.Play();
			}

			if (targetMusicFlag == "game") {
				this.backgroundMusic.Stop();
			}

			currentMusicFlag = targetMusicFlag;
		}

		if (Monitor.isMusicOn == 2 && this.backgroundMusic.isPlaying) {
			this.backgroundMusic.Stop();
			// Clearing currentMusicFlag makes the check above run again once Monitor.isMusicOn is
			// back at 1, so the menu music restarts.
			currentMusicFlag = "";
		}

		if (Monitor.playEffect == 1) {
			source.PlayOneShot(blastEffect);
			source.PlayOneShot(blastEffect);
			source.PlayOneShot(blastEffect);
			Monitor.playEffect = 0;
		}

		if (Monitor.playEffect == 2) {
			source.PlayOneShot(blastEffect);
			source.PlayOneShot(blastEffect);
			source.PlayOneShot(blastEffect);
			Monitor.playEffect = 0;
		}

		if (Monitor.isEffectsOn == 1) {
			source.mute = false;
		} else{
			source.mute = true;
		}
	}

	public void playButtonEffect()
	{
		source.PlayOneShot(buttonEffect);
	}
}
