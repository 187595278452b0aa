/*
 * Runs the end-of-level result panel by checking Monitor.gameStatus every frame. Status 21 shows
 * the win state and moves to 22, so it runs only once. Status 23 either turns into 21 when the
 * next mission is already stored, or shows the loss state and moves to 24. Both paths call
 * ManageProgressBar, which animates a bar through iTween ValueTo calls to UpdateProgress.
 * typeTheText then types the heading, starts the endless description blink and, on a win, pops in
 * the stars and the best-time badge. State is shared through Monitor, Constant_Init and
 * PlayerPrefs.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[Serializable]
public class GameOver : MonoBehaviour
{

	public RectTransform progressBarWin, progressBarLost;
	
	
	[NonSerialized]
	private static float prevValue = -1f;

	public Text text_progressAlert, text_bonus;
	public RawImage crash_Bonus1, crash_Bonus2, crash_Bonus3;
	public Text headingLabel, descriptionLabel;
	public RawImage[] headingImage;
	public RawImage[] descriptionImage;
	public Text timeTaken;
	public Text timeBest;
	public AudioClip tickSound;
	public AudioClip hitSound;
	public Transform star_1, star_2, star_3, bestTimeBadge;
	
	private String headingStr, descriptionStr;
	private bool notExecuted;
	private Vector3 actualScale;
	
	private int gameStats;

	private float barValue;
 
  private int levelStats;
 
	
	public void Awake()
	{
	
	}
	

	/// <summary>
	/// The bonus icons start hidden until Update picks one. actualScale is captured here because
	/// blinkDescriptionLabel tweens back to it as its timer.
	/// </summary>
	public void Start ()
	{
		crash_Bonus1.gameObject.SetActive(false);
		crash_Bonus2.gameObject.SetActive(false);
		crash_Bonus3.gameObject.SetActive(false);
		resetAll();
		notExecuted=true;
		actualScale = transform.localScale;
	}
	
	/// <summary>
	/// descriptionImage needs at least five entries. Only star_1 is checked for null, so all three
	/// stars and the badge are expected to be assigned together.
	/// </summary>
	public void resetAll()
	{
		headingLabel.text=String.Empty;
		descriptionLabel.text=String.Empty;
		headingStr=String.Empty;
		descriptionStr=String.Empty;
		descriptionLabel.active=false;
		descriptionImage[0].gameObject.SetActive(false);
		descriptionImage[1].gameObject.SetActive(false);
		descriptionImage[2].gameObject.SetActive(false);
		descriptionImage[3].gameObject.SetActive(false);
		descriptionImage[4].gameObject.SetActive(false);
		

		if (star_1 != null) {
			star_1.localScale = Vector3.zero;
			star_2.localScale = Vector3.zero;
			star_3.localScale = Vector3.zero;

			bestTimeBadge.localScale = Vector3.zero;
		}
	}
	
	public void setLabelText ()
	{
	}
	
	public void Update ()
	{
		if(Monitor.gameStatus==21)
		{
			resetAll();
			text_progressAlert.gameObject.SetActive(true);
			if(Monitor.unlockedWithBonus==0)
			{
				headingImage[0].gameObject.SetActive(true);
				headingImage[1].gameObject.SetActive(false);

				headingStr=ConstantStrings.WINNER;

				// Below 30, the next mission number is shown next to crash_Bonus1; for example,
				// LevelSelection 4 shows " 5". Otherwise crash_Bonus2 is shown with no number.
				if(Constant_Init.LevelSelection+1<30)
				{
					text_bonus.text=" "+(Constant_Init.LevelSelection+1);
					crash_Bonus1.gameObject.SetActive(true);
					crash_Bonus2.gameObject.SetActive(false);
					crash_Bonus3.gameObject.SetActive(false);
				}
				else
				{
					text_bonus.text=string.Empty;
					crash_Bonus2.gameObject.SetActive(true);
					crash_Bonus1.gameObject.SetActive(false);
					crash_Bonus3.gameObject.SetActive(false);
				}
			}	
			else
			{
				headingImage[1].gameObject.SetActive(true);
				headingImage[0].gameObject.SetActive(false);
				
					text_bonus.text = string.Empty;
					crash_Bonus3.gameObject.SetActive(true);
					crash_Bonus2.gameObject.SetActive(false);
					crash_Bonus1.gameObject.SetActive(false);
			}
			
			// Turns on only the image whose 1-based position matches playerPosition; for example,
			// position 2 turns on descriptionImage[1].
			for(var i = 0; i < descriptionImage.Length; i++)
			{
				if(Constant_Init.playerPosition == (i + 1))
				{
					descriptionImage[i].gameObject.SetActive(true);
				}
			}
			
			ManageProgressBar(1);
			setTimes();
			StartCoroutine(typeTheText());
			// Leaving 21 stops this branch from running again next frame. typeTheText checks for
			// 22 before it animates the stars.
			Monitor.gameStatus=22;
		}
		
		if(Monitor.gameStatus==23)
		{
			// A stored value above 0 for the next mission means it is already unlocked, so the win
			// branch handles the result on the next frame.
			levelStats = PlayerPrefs.GetInt("Mission-"+(Constant_Init.LevelSelection + 1));
			
			if(levelStats > 0)
			{
				Monitor.gameStatus = 21;
			}
			else
			{
				// Setting this to 1 makes ManageProgressBar show text_bonus and then clear the
				// flag back to 0.
				Monitor.unlockedWithBonus=1;
				headingImage[1].gameObject.SetActive(true);
        headingImage[0].gameObject.SetActive(false);
				Monitor.gameStatus = 24;
				ManageProgressBar(-1);
				resetAll();
				headingStr=ConstantStrings.LOOSER;
				descriptionStr=ConstantStrings.TRY_NEXT_TIME;
				StartCoroutine(typeTheText());
			}
			
			
			for(var i = 0; i < descriptionImage.Length; i++)
			{
				if(Constant_Init.playerPosition == (i + 1))
				{
					descriptionImage[i].gameObject.SetActive(true);
				}
			}
		}
	}
	
	
	/// <summary>
	/// Times are treated as hundredths of a second, and each part is padded to two digits. With
	/// whole numbers, 12345 gives 123 seconds, so mins "2", secs "3" and hundredths "45", shown as
	/// "02:03:45". A best time that was never saved reads 0 and shows "00:00:00".
	/// </summary>
	public void setTimes()
	{
		var _timeTaken = Monitor.timeTaken;
		var seconds = _timeTaken / 100;
		string _mins;
		string _secsInBetween;
		string _hundredths;
		
		_mins = string.Empty + seconds / 60;
		_secsInBetween = string.Empty + seconds % 60;
		_hundredths = string.Empty + _timeTaken % 100;
		
		
		if(int.Parse(_mins) < 10)
		{
			_mins = "0" + _mins;
		}
		
		if(int.Parse(_secsInBetween) < 10)
		{
			_secsInBetween = "0" + _secsInBetween;
		}
		
		if(int.Parse(_hundredths) < 10)
		{
			_hundredths = "0" + _hundredths;
		}
		
		timeTaken.text = ConstantStrings.TIME_TAKEN + ": " + _mins + ":" + _secsInBetween + ":" + _hundredths;
		
		_timeTaken = PlayerPrefs.GetInt("bestTime_"+Constant_Init.LevelSelection);
		
		seconds = _timeTaken / 100;
		
		_mins = string.Empty + seconds / 60;
		_secsInBetween = string.Empty + seconds % 60;
		_hundredths = string.Empty + _timeTaken % 100;
		
		if(int.Parse(_mins) < 10)
		{
			_mins = "0" + _mins;
		}
		
		if(int.Parse(_secsInBetween) < 10)
		{
			_secsInBetween = "0" + _secsInBetween;
		}
		
		if(int.Parse(_hundredths) < 10)
		{
			_hundredths = "0" + _hundredths;
		}
		
		timeBest.text = ConstantStrings.BEST_TIME + ": " + _mins + ":" + _secsInBetween + ":" + _hundredths;
		
		print("prevTimeTaken: " + Monitor.prevTimeTaken);
		
		// The previous best is added on a second line only when it is not zero.
		if(Monitor.prevTimeTaken != 0)
		{
			_timeTaken = Monitor.prevTimeTaken;
		
			seconds = _timeTaken / 100;
			
			_mins = string.Empty + seconds / 60;
			_secsInBetween = string.Empty + seconds % 60;
			_hundredths = string.Empty + _timeTaken % 100;
			
			if(int.Parse(_mins) < 10)
			{
				_mins = "0" + _mins;
			}
			
			if(int.Parse(_secsInBetween) < 10)
			{
				_secsInBetween = "0" + _secsInBetween;
			}
			
			if(int.Parse(_hundredths) < 10)
			{
				_hundredths = "0" + _hundredths;
			}
			
			timeBest.text = timeBest.text + "\n" + ConstantStrings.PREVIOUS_BEST_TIME + ": " + _mins + ":" + _secsInBetween + ":" + _hundredths;
		}
	}
	
	/// <summary>
	/// Reveals one more heading character every 0.13 s with a tick, then starts the blink loop.
	/// Position 3 earns one star, 2 earns two and 1 earns three, each 0.25 s apart. Each star
	/// starts at scale 5, shrinks, and calls vibrateSelf when it lands.
	/// </summary>
	public IEnumerator typeTheText ()
	{
		for (var i = 0; i < headingStr.Length; i++) 
		{
			headingLabel.text = headingStr.Substring(0, i + 1);
			MusicPlayingScript.source.PlayOneShot(this.tickSound);
			yield return new WaitForSeconds(0.13f);
		}
		blinkDescriptionLabel ();
		
		if(Monitor.gameStatus == 22)
		{
			if(Constant_Init.playerPosition == 3)
			{
				star_1.localScale = new Vector3(5, 5, 5);
				iTween.ScaleTo(star_1.gameObject, iTween.Hash("scale", new Vector3(1.1f, 1f), "time", 0.25f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "vibrateSelf", "oncompletetarget", this.gameObject));
			}
			else if(Constant_Init.playerPosition == 2)
			{
				star_1.localScale = new Vector3(5, 5, 5);
				iTween.ScaleTo(star_1.gameObject, iTween.Hash("scale", new Vector3(1.1f, 1f), "time", 0.25f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "vibrateSelf", "oncompletetarget", this.gameObject));
				
				yield return new WaitForSeconds(0.25f);

				star_2.localScale = new Vector3(5, 5, 5);
				iTween.ScaleTo(star_2.gameObject, iTween.Hash("scale", new Vector3(1.1f, 1f), "time", 0.25f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "vibrateSelf", "oncompletetarget", this.gameObject));
			}
			else if(Constant_Init.playerPosition == 1)
			{
				star_1.localScale = new Vector3(5, 5, 5);
				iTween.ScaleTo(star_1.gameObject, iTween.Hash("scale", new Vector3(1.1f, 1f), "time", 0.25f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "vibrateSelf", "oncompletetarget", this.gameObject));
					
				yield return new WaitForSeconds(0.25f);

				star_2.localScale = new Vector3(5, 5, 5);
				iTween.ScaleTo(star_2.gameObject, iTween.Hash("scale", new Vector3(1.1f, 1f), "time", 0.25f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "vibrateSelf", "oncompletetarget", this.gameObject));

				yield return new WaitForSeconds(0.25f);

				star_3.localScale = new Vector3(5, 5, 5);
				iTween.ScaleTo(star_3.gameObject, iTween.Hash("scale", new Vector3(1.1f, 1f), "time", 0.25f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "vibrateSelf", "oncompletetarget", this.gameObject));
			}
			
			// The badge appears 0.7 s later, only when this run's time equals the stored best for
			// the level.
			if(Monitor.timeTaken == PlayerPrefs.GetInt("bestTime_" + Constant_Init.LevelSelection))
			{
				yield return new WaitForSeconds(0.7f);

				bestTimeBadge.localScale = new Vector3(5, 5, 5);
				iTween.ScaleTo(bestTimeBadge.gameObject, iTween.Hash("scale", new Vector3(1.1f, 1f), "time", 0.25f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "vibrateSelf", "oncompletetarget", this.gameObject));
			}
		}
	}
	
	/// <summary>
	/// Called as each star or the badge finishes shrinking; it plays the hit sound and briefly
	/// shakes the whole panel.
	/// </summary>
	public void vibrateSelf ()
	{
		MusicPlayingScript.source.PlayOneShot(hitSound);
		iTween.ShakePosition(transform.gameObject, iTween.Hash("x", 5, "y", -5, "time", 0.1f));
	}
	
	/// <summary>
	/// Toggles the label's visibility, then runs a 0.55 s scale tween to the panel's own captured
	/// scale. That tween only acts as a timer, and its oncomplete calls this method again, so the
	/// label keeps blinking.
	/// </summary>
	public void blinkDescriptionLabel ()
	{
		descriptionLabel.text = descriptionStr;
		if(descriptionLabel.active)
		descriptionLabel.active=false;
		else if(descriptionLabel.active==false)
		descriptionLabel.active=true;
		
		iTween.ScaleTo(gameObject, iTween.Hash("scale", this.actualScale, "time",0.55f, "oncomplete", "blinkDescriptionLabel", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// stats is 1 for a win and -1 for a loss. It is stored in gameStats so that UpdateProgress
	/// knows which bar to scale.
	/// </summary>
	public void ManageProgressBar(int stats)
	{
		
		gameStats = stats;
	
		levelStats = PlayerPrefs.GetInt("Mission-"+(Constant_Init.LevelSelection + 1));
		
		if(Monitor.unlockedWithBonus == 1 || levelStats == 1)
		{
			Monitor.unlockedWithBonus = 0;
			text_bonus.gameObject.SetActive(true);
		}
		else
		{
			text_bonus.gameObject.SetActive(false);
		}
		
		// On the first call, the bar is seeded from the stored best score as a fraction of
		// HitToUnlockLevel, capped at 1.
		if(prevValue == -1)
		{
			print("prevBarScore " +  Monitor.prevBarScore);
			prevValue = Monitor.prevBarScore / Monitor.HitToUnlockLevel;
			prevValue = (prevValue <= 1) ? prevValue : 1;
			print("prevValue " + prevValue);
		}
		
		// The label shows the progress still remaining; a ratio of 0.75 gives "25% ".
		barValue = Monitor.currentProgress / Monitor.HitToUnlockLevel;

		barValue = (barValue < 1) ? barValue : 1;
		var percent = ((1 - barValue) * 100);
		var _text = percent.ToString("F0") + "% ";
		
		// A new high score is kept in Monitor. It is saved to PlayerPrefs only when the selected
		// level is the one right after highestAlreadyUnlock.
		if(Monitor.currentProgress > PlayerPrefs.GetInt("prevBarScore"))
		{
			Monitor.prevBarScore = Monitor.currentProgress;
			var levelID =  PlayerPrefs.GetInt("SelectedLevel");
			if(PlayerPrefs.GetInt("highestAlreadyUnlock") + 1 == levelID)
			{
				PlayerPrefs.SetInt("prevBarScore", Monitor.currentProgress);
			}
			
		}
		
		if(gameStats == -1)
		{
			// When the next mission is already unlocked, the bar fills to 1 and the counters are
			// reset. ResetProgressBarValues sets barValue to 0 after the tween has started, so
			// prevValue becomes 0 and the next bar starts empty.
			if(levelStats > 0)
			{
				barValue = 1;
				iTween.ValueTo(transform.gameObject, iTween.Hash("from", prevValue, "to", barValue, "time", 1, "OnUpdate", "UpdateProgress", "easeType", iTween.EaseType.linear));
				ResetProgressBarValues();
			}
			else
			{
				progressBarLost.parent.gameObject.SetActive(true);
				iTween.ValueTo(transform.gameObject, iTween.Hash("from", prevValue, "to", barValue, "time", 1, "OnUpdate", "UpdateProgress", "easeType", iTween.EaseType.linear));
				text_progressAlert.text = "Remaining " + _text + "to complete level with crash bonus.";
			}
		}
		else if(gameStats == 1)
		{
			if(levelStats > 0)
			{
				barValue = 1;
				iTween.ValueTo(transform.gameObject, iTween.Hash("from", prevValue, "to", barValue, "time", 1, "OnUpdate", "UpdateProgress", "easeType", iTween.EaseType.linear));
				ResetProgressBarValues();
			}
			else
			{
				print("pre " + prevValue);
				iTween.ValueTo(transform.gameObject, iTween.Hash("from", prevValue, "to", barValue, "time", 1, "OnUpdate", "UpdateProgress", "easeType", iTween.EaseType.linear));
			}
		}
		
		// The next call animates from this end value.
		prevValue = barValue;
	}
	
	/// <summary>
	/// iTween calls this on each step with the current value, which sets the bar's width and a
	/// whole-number percent; for example, 0.456 shows "45%".
	/// </summary>
	public void UpdateProgress(float _value)
	{
		if(gameStats == 1)
		{
      	Vector3 winScale = progressBarWin.localScale;
      	winScale.x = _value;
      	progressBarWin.localScale = winScale;
      	progressBarWin.parent.GetComponentInChildren<Text>().text = string.Empty + (int)(_value * 100) + "%";
		}
		else
		{
      		Vector3 lostScale = progressBarLost.localScale;
      		lostScale.x = _value;
      		progressBarLost.localScale = lostScale;
		    progressBarLost.parent.GetComponentInChildren<Text>().text = string.Empty + (int)(_value * 100) + "%";
		}
	}
	
	/// <summary>
	/// Clears the shared counters. The zeroed score is saved only for the next level to unlock when
	/// mission levelID+2 has no stored value above 0.
	/// </summary>
	public void ResetProgressBarValues()
	{
		barValue=0;
		Monitor.freshUnlocked = 0;
		Monitor.currentCrashCount = 0;
		Monitor.currentProgress = 0;
        Monitor.prevBarScore = 0;
		var levelID =  PlayerPrefs.GetInt("SelectedLevel");
		if(PlayerPrefs.GetInt("highestAlreadyUnlock") + 1 == levelID && PlayerPrefs.GetInt("Mission-" + (levelID + 2)) <= 0)
		{
            PlayerPrefs.SetInt("prevBarScore", Monitor.currentProgress);
		}
	}
}
