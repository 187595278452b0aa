using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's shared state, kept across loads in Essential as one object (delegateObject): the
/// alert and loading image of the menus, the settings, the race counters and health bar, and the
/// race's panels, shown by status.
/// </summary>
[Serializable]
public class Monitor : MonoBehaviour
{
	[NonSerialized]
	public static Monitor delegateObject;

	/// <summary>0 none, 1 loading or waiting, 2 statistics, 4 a message.</summary>
	[NonSerialized]
	public static int alertStatus;
	[NonSerialized]
	public static string responseHeading = "", responseDescription = "";
	/// <summary>1 a race was asked for, 2 counting down, 3 racing, 10 paused, 21 to 24 results,
	/// -100 the car is dead, 100 the player chose to continue.</summary>
	[NonSerialized]
	public static int gameStatus;
	[NonSerialized]
	public static bool backCam;
	[NonSerialized]
	public static int lapCount = 1;
	/// <summary>1 on, 2 off.</summary>
	[NonSerialized]
	public static int isMusicOn = 1, isEffectsOn = 1;
	[NonSerialized]
	public static int playEffect;

	[NonSerialized]
	public static int currentCrashCount, currentEnemiesCrashCount, currentOvertakesCount, overtakeCount;
	/// <summary>Thousandths of a second, as AkTextUpdater shows them.</summary>
	[NonSerialized]
	public static int currentNumberOneSecondsCount, currentSkidSecondsCount;
	[NonSerialized]
	public static float numberOneTime, skidTime;
	/// <summary>Hundredths of a second.</summary>
	[NonSerialized]
	public static int timeTaken, prevTimeTaken;
	[NonSerialized]
	public static int currentProgress, prevBarScore, HitCount, freshUnlocked, unlockedWithBonus;
	[NonSerialized]
	public static float HitToUnlockLevel = 10;
	[NonSerialized]
	public static int temp_Health;
	[NonSerialized]
	public static int MinimumHealthToShowBlink = 8;

	public RawImage loadingImage;
	public RectTransform alert;
	public AudioClip blastSound, metalSound;
	/// <summary>A lap's length on each level.</summary>
	public float[] plrDistances;
	[NonSerialized]
	public AudioSource _audio;

	/// <summary>The race scene's parts, handed over by each race scene as it loads.</summary>
	[NonSerialized]
	public RectTransform health;
	[NonSerialized]
	public float ACTUAL_HEALTH_LENGTH;
	[NonSerialized]
	public Transform hitEffect;
	[NonSerialized]
	public GameObject hud, pausePanel, resultsPanel, door, rearView, wrongWay, particleEffect;

	Vector3 alertShown;

	public void Awake()
	{
		if (delegateObject != null && delegateObject != this)
		{
			Destroy(gameObject);
			return;
		}
		delegateObject = this;
		DontDestroyOnLoad(gameObject);
		lapCount = PlayerPrefs.GetInt("lapCount", 1);
		isEffectsOn = PlayerPrefs.GetInt("effects", 1);
		prevBarScore = PlayerPrefs.GetInt("prevBarScore");
		alertShown = alert.localPosition;
	}

	public void OnLevelWasLoaded(int level)
	{
		loadingImage.gameObject.SetActive(false);
		bool race = Application.loadedLevelName.StartsWith("level_");
		MusicPlayingScript.targetMusicFlag = race ? "game" : "menu";
		if (race)
		{
			Constant_Init.gameState = -1;
			Constant_Init.lapCount = 1;
			Constant_Init.playerDistanceCrossed = 0;
			Constant_Init.cPlayerDistanceCrossed = new float[4];
			Constant_Init.TotalTrackLength = plrDistances[Constant_Init.LevelSelection - 1] * lapCount;
			HitCount = 0;
			skidTime = 0;
			backCam = false;
		}
	}

	/// <summary>After every Update, so that what a button did this frame shows this frame.</summary>
	public void LateUpdate()
	{
		// Off the screen while no alert is up, so its close button keeps its place and size.
		bool alertUp = alertStatus == 2 || alertStatus == 4;
		alert.localPosition = alertUp ? alertShown : alertShown + new Vector3(0, 4 * Screen.height, 0);
		// The loading image stays only while loading (alertStatus 1).
		if (alertStatus != 1)
			loadingImage.gameObject.SetActive(false);

		if (hud == null)
			return;
		bool results = gameStatus >= 21 && gameStatus <= 24;
		hud.SetActive(!results);
		pausePanel.SetActive(gameStatus == 10);
		resultsPanel.SetActive(results);
		rearView.SetActive(backCam);
		wrongWay.SetActive(Constant_Init.gameState == 0 && !HitWayPoint.OnWay);
		if (gameStatus == -100 && !door.activeSelf)
			door.SetActive(true);
		// A rewarded video seen from the crash panel: the player chose to continue.
		if (gameStatus == -100 && JCBridge.rewardVideoStatus == JCBridge.RewardVideoStatus.SuccessfullyOwned)
		{
			JCBridge.rewardVideoStatus = JCBridge.RewardVideoStatus.None;
			gameStatus = 100;
			Time.timeScale = 1;
		}
	}

	public void activateLoading()
	{
		loadingImage.gameObject.SetActive(true);
	}

	/// <summary>The crash panel's continue button.</summary>
	public void ContinueWithVideo()
	{
		JCBridge.LaunchRewardVideoAd();
	}

	public void closeDoor()
	{
		door.SetActive(false);
	}

	public static void OnRespawnGame()
	{
		delegateObject.hud.BroadcastMessage("OnRespawn");
	}

	public void PlaySound()
	{
		playEffect = 1;
		if (isEffectsOn == 1)
			_audio.PlayOneShot(blastSound);
	}

	public void PlayMetalSound()
	{
		playEffect = 2;
		if (isEffectsOn == 1)
			_audio.PlayOneShot(metalSound);
	}

	public void IncreaseCrashBonus(bool increase)
	{
		if (increase)
			HitCount++;
	}

	public void playParticleEffect(bool play, bool atStart)
	{
		particleEffect.SetActive(play);
	}

	public IEnumerator BlinkEffect()
	{
		var bar = health.GetComponent<RawImage>();
		for (int i = 0; i < 3; i++)
		{
			bar.enabled = false;
			yield return new WaitForSeconds(0.1f);
			bar.enabled = true;
			yield return new WaitForSeconds(0.1f);
		}
	}
}
