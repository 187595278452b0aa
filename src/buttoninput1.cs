/*
 * Runs the race HUD and the end-of-race flow through static state in Monitor and Constant_Init.
 * LateUpdate starts the countdown when Monitor.gameStatus is 1, refreshes the labels and tracks
 * overtakes and time in first place. Once per race, through the notExecuted latch, it takes the
 * win path on Constant_Init.gameState 1 or the crash-score path on 2. winRace and loseRace save
 * results to PlayerPrefs and then set gameStatus to 21 or 23. writeStats adds the run's counts to
 * saved totals and submits them through JCBridge.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class buttoninput1 : MonoBehaviour
{

	public bool flag;
	public RectTransform progressBarLost;
	public Transform nextLevelButton;
	public Text laplabel;
	public Text speedlabel;
	public Text KMHR_Constant_label;
	public GUIText Wrongway;
	public Texture2D  oneNumber;
	public Texture2D  twoNumber;
	public Texture2D  threeNumber;
	public Texture2D  go;
	public AudioClip ting;
	public AudioClip tong;
	public RawImage OneTwoThreeGo;
	bool notExecuted;
	int prevPlayerPosition;
	int incrementOvertakeFlag;
	[NonSerialized]
	static float prevValue;

	int gameStats;

	public buttoninput1()
	{
		this.flag = true;
	}

	public void Awake()
	{
	}

	public void Start()
	{
		notExecuted = true;
		Monitor.numberOneTime = 0;
		Monitor.overtakeCount = 0;
		incrementOvertakeFlag = 0;
	}

	public void setLabelText()
	{
		laplabel.text = ConstantStrings.POSITION + ": " + Constant_Init.playerPosition + " / " + Constant_Init.noOfCars;
		speedlabel.text = " 0";
		KMHR_Constant_label.text = ConstantStrings.KM_HR;
	}

	public void LateUpdate()
	{
		if (Monitor.gameStatus == 1) {
			notExecuted = true;

			Monitor.overtakeCount = 0;
			Monitor.numberOneTime = 0;

			Monitor.currentOvertakesCount = 0;
			Monitor.currentEnemiesCrashCount = 0;
			Monitor.currentNumberOneSecondsCount = 0;
			Monitor.currentSkidSecondsCount = 0;
			Monitor.currentCrashCount = 0;

			// The value 100 is a sentinel that turns off overtake and first-place tracking during
			// the countdown; countDown replaces it with the real position at the go signal.
			prevPlayerPosition = 100;
			StartCoroutine_Auto(countDown());
			print("...start");
			Monitor.gameStatus = 2;
		}

		laplabel.text = ConstantStrings.POSITION + ": " + Constant_Init.playerPosition + " / " + Constant_Init.noOfCars;
		speedlabel.text = string.Empty + Constant_Init.playerCarSpeed;

		if (prevPlayerPosition != 100) {
			// A lower number is a better place, so a change from 3 to 2 counts as an overtake; a
			// rise only moves the baseline, so the next pass is counted again.
			if (Constant_Init.playerPosition < prevPlayerPosition) {
				StartCoroutine_Auto(incrementOvertake());
				prevPlayerPosition = Constant_Init.playerPosition;
			}

			if (Constant_Init.playerPosition > prevPlayerPosition) {
				prevPlayerPosition = Constant_Init.playerPosition;
			}

			if (Constant_Init.playerPosition == 1) {
				Monitor.numberOneTime += Time.deltaTime;
				// numberOneTime is in seconds, and the current count stores milliseconds: 2.5 s
				// gives 2500.
				Monitor.currentNumberOneSecondsCount = (int) (Monitor.numberOneTime * 1000);
			}
		}

		// notExecuted is reset only when gameStatus returns to 1, so stats are written and an end
		// coroutine is started once per race.
		if (Constant_Init.gameState == 1 && notExecuted) {
			notExecuted = false;
			this.writeStats();
			StartCoroutine_Auto(winRace());
			print("wait...");
		} else if (Constant_Init.gameState == 2 && notExecuted) {
			notExecuted = false;
			this.CheckCrashScore();
			print("wait111...");
		}
	}

	/// <summary>
	/// The hit count, floored at 0, is compared with Monitor.HitToUnlockLevel. Reaching it unlocks
	/// the next mission, sets gameState to 1 and runs the win path; otherwise the elapsed time is
	/// closed off and the lose path runs.
	/// </summary>
	public void CheckCrashScore()
	{
		print("crash " + Monitor.currentCrashCount + " t " + Monitor.HitToUnlockLevel);

		int currentProgress = Monitor.HitCount;

		print("currentProgress " + currentProgress);

		currentProgress = currentProgress < 0 ? 0 : currentProgress;

		print("pBV " + Monitor.prevBarScore);

		Monitor.currentProgress = currentProgress;
		print("CPP " + Monitor.currentProgress);

		print("pBV " + Monitor.prevBarScore);

		if (Monitor.currentProgress >= Monitor.HitToUnlockLevel) {

			Monitor.unlockedWithBonus = 1;

			// A stored 0 under Mission-(LevelSelection+1) is read as locked, so NewLevelUnlocked
			// is recorded only when this run first unlocks it, and only while LevelSelection is
			// below 30.
			if (PlayerPrefs.GetInt("Mission-" + (Constant_Init.LevelSelection + 1)) == 0 && Constant_Init.LevelSelection < 30) {
				PlayerPrefs.SetInt("NewLevelUnlocked", Constant_Init.LevelSelection);
				print("LevelUnlockedNew " + PlayerPrefs.GetInt("NewLevelUnlocked"));
			}

			if (PlayerPrefs.GetInt("Mission-" + (Constant_Init.LevelSelection + 1)) <= 0) {
				PlayerPrefs.SetInt("Mission-" + (Constant_Init.LevelSelection + 1), 1);
				Monitor.freshUnlocked = Constant_Init.LevelSelection;
			}

			print("Level: Unlocked " + Constant_Init.LevelSelection);

			Constant_Init.gameState = 1;
			nextLevelButton.gameObject.SetActive(true);
			this.writeStats();
			StartCoroutine_Auto(winRace());
		} else {
			if (PlayerPrefs.GetInt("Mission-" + (Constant_Init.LevelSelection + 1)) == 1) {
				Monitor.unlockedWithBonus = 1;
			}

			// timeTaken holds the start time in hundredths of a second from countDown. For
			// example, a start of 1200 and a current 7450 leave 6250, which is 62.5 s.
			Monitor.timeTaken = (int) (Time.time * 100) - Monitor.timeTaken;
			this.writeStats();
			StartCoroutine_Auto(loseRace());
		}
	}

	/// <summary>
	/// incrementOvertakeFlag blocks further increments for 3 seconds, so several position gains
	/// within that window add one overtake.
	/// </summary>
	public IEnumerator incrementOvertake()
	{
		if (incrementOvertakeFlag == 0) {
			Monitor.overtakeCount++;
			incrementOvertakeFlag = 1;

			Monitor.currentOvertakesCount = Monitor.overtakeCount;
			yield return new WaitForSeconds(3);
			incrementOvertakeFlag = 0;
		}
	}

	/// <summary>
	/// Adds this race's counts to the PlayerPrefs totals, truncating seconds to whole numbers, then
	/// submits each total under ids 1 to 5.
	/// </summary>
	public void writeStats()
	{
		PlayerPrefs.SetInt("crashCount", PlayerPrefs.GetInt("crashCount") + Monitor.currentCrashCount);
		PlayerPrefs.SetInt("overtakeCount", PlayerPrefs.GetInt("overtakeCount") + Monitor.overtakeCount);
		PlayerPrefs.SetInt("crashOtherCarsCount", PlayerPrefs.GetInt("crashOtherCarsCount") + Monitor.currentEnemiesCrashCount);
		PlayerPrefs.SetInt("numberOneSecondsCount", PlayerPrefs.GetInt("numberOneSecondsCount") + (int) Monitor.numberOneTime);
		PlayerPrefs.SetInt("skidSecondsCount", PlayerPrefs.GetInt("skidSecondsCount") + (int) Monitor.skidTime);

		JCBridge.SubmitScore(1, PlayerPrefs.GetInt("overtakeCount"));
		JCBridge.SubmitScore(2, PlayerPrefs.GetInt("crashOtherCarsCount"));
		JCBridge.SubmitScore(3, PlayerPrefs.GetInt("numberOneSecondsCount"));
		JCBridge.SubmitScore(4, PlayerPrefs.GetInt("skidSecondsCount"));
		JCBridge.SubmitScore(5, PlayerPrefs.GetInt("crashCount"));
	}

	/// <summary>
	/// Awards 3, 2 or 1 stars for first, second or third place, never lowering a saved value;
	/// fourth and lower award none.
	/// </summary>
	public IEnumerator winRace()
	{
		if (Constant_Init.playerPosition == 1) {
			if (PlayerPrefs.GetInt("stars_" + Constant_Init.LevelSelection) < 3) {
				PlayerPrefs.SetInt("stars_" + Constant_Init.LevelSelection, 3);
			}
		} else if (Constant_Init.playerPosition == 2) {
			if (PlayerPrefs.GetInt("stars_" + Constant_Init.LevelSelection) < 2) {
				PlayerPrefs.SetInt("stars_" + Constant_Init.LevelSelection, 2);
			}
		} else if (Constant_Init.playerPosition == 3) {
			if (PlayerPrefs.GetInt("stars_" + Constant_Init.LevelSelection) < 1) {
				PlayerPrefs.SetInt("stars_" + Constant_Init.LevelSelection, 1);
			}
		}

		Monitor.timeTaken = (int) (Time.time * 100) - Monitor.timeTaken;
		// A stored best of 0 means none yet, so the first finish saves. After that, only a smaller
		// time replaces it, and the old best goes to prevTimeTaken.
		if (PlayerPrefs.GetInt("bestTime_" + Constant_Init.LevelSelection) > Monitor.timeTaken || PlayerPrefs.GetInt("bestTime_" + Constant_Init.LevelSelection) == 0) {
			Monitor.prevTimeTaken = PlayerPrefs.GetInt("bestTime_" + Constant_Init.LevelSelection);
			PlayerPrefs.SetInt("bestTime_" + Constant_Init.LevelSelection, Monitor.timeTaken);
		}

		if (PlayerPrefs.GetInt("Mission-" + (Constant_Init.LevelSelection + 1)) == 0 && Constant_Init.LevelSelection < 30) {
			PlayerPrefs.SetInt("NewLevelUnlocked", Constant_Init.LevelSelection);
			print("LevelUnlockedNew " + PlayerPrefs.GetInt("NewLevelUnlocked"));
		}

		if (PlayerPrefs.GetInt("Mission-" + (Constant_Init.LevelSelection + 1)) <= 0) {
			PlayerPrefs.SetInt("Mission-" + (Constant_Init.LevelSelection + 1), 1);
		}

		print("Level: Unlocked " + Constant_Init.LevelSelection);

		nextLevelButton.gameObject.SetActive(true);

		print("Level: " + Constant_Init.LevelSelection);

		print("TimeTaken: " + Monitor.timeTaken);

		notExecuted = false;

		Monitor.delegateObject.playParticleEffect(false, false);

		yield return new WaitForSeconds(3);
		Monitor.gameStatus = 21;
	}

	public IEnumerator loseRace()
	{
		yield return new WaitForSeconds(2);

		print("Lose");
		Monitor.gameStatus = 23;
		print("print(Constant_Init.playerPosition); " + Constant_Init.playerPosition);
	}

	/// <summary>
	/// Steps through oneNumber, twoNumber, threeNumber and go over about 6 seconds, with sounds
	/// played on MusicPlayingScript.source, which is set in that script's Start.
	/// </summary>
	public IEnumerator countDown()
	{
		OneTwoThreeGo.enabled = true;
		OneTwoThreeGo.texture = oneNumber;
		yield return new WaitForSeconds(2);
		OneTwoThreeGo.texture = twoNumber;
		MusicPlayingScript.source.PlayOneShot(ting);
		yield return new WaitForSeconds(2);
		OneTwoThreeGo.texture = threeNumber;
		MusicPlayingScript.source.PlayOneShot(ting);
		yield return new WaitForSeconds(1);
		// positiontracker1 ranks the player only while gameState is 0, so ranking begins here,
		// together with the race timer.
		Constant_Init.gameState = 0;
		OneTwoThreeGo.texture = go;
		Monitor.timeTaken = (int) (Time.time * 100);
		Monitor.prevTimeTaken = 0;
		MusicPlayingScript.source.PlayOneShot(tong);
		yield return new WaitForSeconds(1);
		OneTwoThreeGo.enabled = false;
		Monitor.delegateObject.playParticleEffect(true, true);
		prevPlayerPosition = Constant_Init.playerPosition;
		Monitor.gameStatus = 3;
	}

	public void FixedUpdate()
	{
		// Follows the device between the two landscape orientations only; other readings leave the
		// screen as it is.
		if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft && Screen.orientation != ScreenOrientation.LandscapeLeft) {
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}

		if (Input.deviceOrientation == DeviceOrientation.LandscapeRight && Screen.orientation != ScreenOrientation.LandscapeRight) {
			Screen.orientation = ScreenOrientation.LandscapeRight;
		}
	}
}
