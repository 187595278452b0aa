/*
 * Plays crash and signal effects through an audio source added to Monitor.delegateObject, and
 * mutes this object's own audio in some game states. Awake loads the Essential level additively if
 * the delegate is missing. Start waits for it, then attaches the effects source and resets alert
 * and game status. Update consumes the one-shot flags that HitWalls and AnimationPlaying set,
 * clearing each before it plays.
 */
using UnityEngine;
using System.Collections;

public class CrashSound : MonoBehaviour {

	public  AudioClip    crash;
	public  AudioClip    signal;
	public  AudioClip    signal2;
	private AudioSource   bgAudioSource;
	private AudioSource   otherAudioSource;

	void    Awake()
	{
		bgAudioSource = GetComponent<AudioSource>();
		bgAudioSource.volume = 0.3f;

		if(Monitor.delegateObject == null)
			Application.LoadLevelAdditive("Essential");

		transform.GetComponent<Camera>().renderingPath = RenderingPath.Forward;
	}

	IEnumerator    Start()
	{
		// An Essential level asked for in Awake is only there once the frame ends.
		while(Monitor.delegateObject == null)
			yield return null;
		Monitor.delegateObject._audio = gameObject.AddComponent("AudioSource") as AudioSource;
		Monitor.delegateObject._audio.volume = 1.0f;
		Monitor.delegateObject._audio.rolloffMode = AudioRolloffMode.Linear;
		Monitor.alertStatus = 0;
		Monitor.gameStatus = 1;

		if(Monitor.isMusicOn == 2) // MUSIC off
				audio.Stop();
	}

	void    Update()
	{
		// The crash wins over the signals: if several flags are set in one frame, the others wait
		// for later frames.
		if(Monitor.isEffectsOn == 1) // sounds On
		{
			if(HitWalls.crashSounds)
			{
				HitWalls.crashSounds = false;
				Monitor.delegateObject._audio.PlayOneShot(crash, 1.0f);
			}
			else if(AnimationPlaying.signal1 == true)
			{
				AnimationPlaying.signal1 = false;
				Monitor.delegateObject._audio.PlayOneShot(signal);
			}
			else if(AnimationPlaying.signal2 == true)
			{
				AnimationPlaying.signal2 = false;
				Monitor.delegateObject._audio.PlayOneShot(signal2);
			}
		}

		// Game status 10 or 21 to 24 mutes it; any other status unmutes it only while music is on
		// (1).
		if(Monitor.gameStatus == 10 || Monitor.gameStatus == 21 || Monitor.gameStatus == 22 || Monitor.gameStatus == 23 || Monitor.gameStatus == 24)
			audio.mute = true;
		else if(Monitor.isMusicOn == 1) // Music On
			audio.mute = false;
	}
}
