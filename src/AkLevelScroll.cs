/*
 * Builds a horizontally scrolling level-select strip with one tile per entry in levelTextures.
 * Each tile gets a status badge, a best-time label, star images and a progress bar, all read from
 * per-level PlayerPrefs keys and the static Monitor fields. Each frame, Update drags the strip
 * with the pointer, lets it coast with decay and then snaps it to a multiple of half the screen
 * width. A tap on the centred tile either raises an alert through Monitor or loads that level's
 * scene. Animated bars drive changeMotionBlur through iTween, and a bar flagged as a new unlock
 * chains into NewLevelUnlocked, which slides the strip one slot and clears progress. OnDestroy
 * saves the highest unlocked index for the next visit.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
 
 
 
[System.Serializable]
public class AkLevelScroll : MonoBehaviour
{
 
	/// <summary>
	/// Reference size: each tile is half its width wide and half its height tall, and the strip's
	/// step is half its width.
	/// </summary>
	public Vector2 baseScreenSize;
 	
	public Text selectLevelLabel;
			
	/// <summary>
	/// The length of this array sets the number of tiles and the number of per-level PlayerPrefs
	/// keys written on first run.
	/// </summary>
	public Texture[]	levelTextures;
	public Texture starTextureEmpty;
	public Texture starTexture_1;
	public Texture starTexture_2;
	public Texture starTexture_3;
	public Texture lockTexture;
	public Texture greyOutTexture;
	public Font font;
	
	/// <summary>
	/// horizontal is true and vertical is false, so only the x component of scrollingSpeed ever
	/// moves the strip.
	/// </summary>
	private bool	horizontal = true;
	private bool	vertical;
	private Texture[] starTextures; 
	private RectTransform[] imagesArray;
	private RectTransform rectTransform;
	
	private int highestUnlocked;
	/// <summary>
	/// Scroll state: 0 means released and coasting, 1 means the pointer is held, and 2 means
	/// snapping toward nearTargetX until the next press.
	/// </summary>
	private int isTouched;
	/// <summary>
	/// Snap target in pixels, computed as a multiple of the integer Screen.width/2.
	/// </summary>
	private int nearTargetX;
	private Vector2	scrollingSpeed;
	private Vector2	scrollingDirection;
	private Vector2 currentPoint;
	private Vector2	previousPoint;
	private Vector2	pressPoint;
	
	public Color progressbarColorOuter;
	public Color progressbarColorInner;
	private float barValue = 0;
	public Texture spriteBar;		
	static float  prevValue = 0;
	private RectTransform barRectTransfrom;
	private int newLevel;
	private int selectedLevel; 
	private RawImage unlockedLevelImage;
	/// <summary>
	/// Static, so it survives scene reloads; it is the fraction the animated bar starts from.
	/// </summary>
	static float  prevBarValue = 0;
	
	public Texture zeroStarTexture;
	public Texture fullStarTexture;
	/// <summary>
	/// Loaded from PlayerPrefs in Start and written back in OnDestroy as the zero-based index of
	/// the last unlocked tile.
	/// </summary>
	static int highestAlreadyUnlock;
	
	public Transform effect;
	private Text textRef ; 
	
	public virtual void Start () {
		
		float textSize = 26.88f;

		// Stays hidden until NewLevelUnlocked finishes its slide.
		effect.gameObject.SetActive(false);
		Monitor.gameStatus = 0;
		
		Application.targetFrameRate = 60;
		
		starTextures = new Texture[4];
		starTextures[0] = starTextureEmpty;
		starTextures[1] = starTexture_1;
		starTextures[2] = starTexture_2;
		starTextures[3] = starTexture_3;
	
		selectLevelLabel.text = ConstantStrings.SelectArea;
		// First run: every level's Mission, stars and bestTime keys are zeroed and Mission-1 is
		// set to 1. Mission-N == 1 marks level N as unlocked, and this flag stops the reset from
		// happening again.
		if( PlayerPrefs.GetInt( "FlagForFirstTime", 0 ) == 0 )
		{
			for(int i=0; i<levelTextures.Length; i++)
			{
				PlayerPrefs.SetInt("Mission-"+(i+1), 0);
				PlayerPrefs.SetInt("stars_"+(i+1), 0);
				PlayerPrefs.SetInt("bestTime_"+(i+1), 0);
			 	PlayerPrefs.SetInt("SelectedLevel",1);
			}	
			
			PlayerPrefs.SetInt("Mission-1", 1);
			PlayerPrefs.SetInt("FlagForFirstTime",1);
		}
		 
		rectTransform = (RectTransform) transform;
		// Strip width is one half-width per tile plus one half-width of margin. For example,
		// baseScreenSize.x 1024 with 5 levels gives 5*512+512 = 3072.
		rectTransform.sizeDelta = new Vector2(levelTextures.Length * baseScreenSize.x * 0.5f + baseScreenSize.x * 0.5f, rectTransform.sizeDelta.y);
		imagesArray = new RectTransform[levelTextures.Length];
		
		print("Lvl "+PlayerPrefs.GetInt("SelectedLevel"));
		selectedLevel = PlayerPrefs.GetInt("SelectedLevel");
		// SelectedLevel is one-based in PlayerPrefs, while selectedLevel is a zero-based tile
		// index.
		selectedLevel -= 1;
		// newLevel is compared with the zero-based i for the lock badge and the hidden label, and
		// with the one-based i+1 for the star effect and the chained bar.
		newLevel = PlayerPrefs.GetInt("NewLevelUnlocked");
          print("newLevel "+newLevel);
        // Keeps the bar from showing less than the last stored progress score.
        if(Monitor.currentProgress < Monitor.prevBarScore)
        	Monitor.currentProgress =  Monitor.prevBarScore;
		highestAlreadyUnlock  = PlayerPrefs.GetInt("highestAlreadyUnlock");
		print("highestAlreadyUnlock "+highestAlreadyUnlock);
		for(int i=0; i<levelTextures.Length; i++)
		{
			GameObject goImage = new GameObject("Level_"+(i+1));
			goImage.transform.parent = transform;
			RawImage imgLevel	= goImage.AddComponent(typeof(RawImage)) as RawImage;
			imgLevel.texture = levelTextures[i];
			RectTransform rectLevel	= (RectTransform) goImage.transform;
			// Tile centres start half a base width in from the strip's left edge and advance by
			// half a base width. With a width of 3072 and a base of 1024, tile 0 sits at -1024 and
			// tile 1 at -512.
			rectLevel.anchoredPosition = new Vector3((-rectTransform.sizeDelta.x *0.5f)+ baseScreenSize.x * 0.5f + i *
				baseScreenSize.x * 0.5f,0,0);
			rectLevel.sizeDelta = new Vector2(baseScreenSize.x * 0.5f, rectLevel.sizeDelta.y);
			rectLevel.sizeDelta = new Vector2(rectLevel.sizeDelta.x, baseScreenSize.y * 0.5f);
			rectLevel.localScale = new Vector3(1,1,1);
			imagesArray[i] = rectLevel;
			
			// Badge child sits at a fixed (128,115) offset inside its tile.
			GameObject goImage2 = new GameObject("Level_"+(i+1));
			goImage2.transform.parent = goImage.transform;
			RawImage imgLevel2 	= goImage2.AddComponent(typeof(RawImage)) as RawImage;
			RectTransform rectLevel2	= (RectTransform) goImage2.transform;
			rectLevel2.anchoredPosition = new Vector3(128,115,0);
			rectLevel2.sizeDelta = new Vector2(baseScreenSize.x/4.9f, rectLevel2.sizeDelta.y);
			rectLevel2.sizeDelta = new Vector2(rectLevel2.sizeDelta.x, baseScreenSize.y/6);
			rectLevel2.localScale = new Vector3(1.1f,1,1);
			
			// An unlocked level shows the empty-star badge, except for the just-unlocked level,
			// which keeps the lock until NewLevelUnlocked swaps it. highestUnlocked ends as the
			// one-based number of the last unlocked tile in array order.
			if( PlayerPrefs.GetInt("Mission-"+(i+1), 0) == 1 )
			{
				// The lock stays only if this level was not already recorded as the highest
				// unlock, the next level is still locked, and the level is not the first one.
				if(i == newLevel && highestAlreadyUnlock !=newLevel && PlayerPrefs.GetInt("Mission-"+(i+2), 0) <=0 && i!=0)
				{
					imgLevel2.texture = lockTexture;
					unlockedLevelImage =imgLevel2; 
				}
				else
					imgLevel2.texture = starTextures[0];
				
				
				
				highestUnlocked = i +1;
			}
			else
				imgLevel2.texture = lockTexture;
			
			GameObject goTxt = new GameObject("ScoreLabel_"+(i+1));
			goTxt.transform.parent = goImage.transform;
			Text scoreTxt	= goTxt.AddComponent(typeof(Text)) as Text;
			
			
			if( PlayerPrefs.GetInt("Mission-"+(i+1), 0) == 1 )
			{
				int bestTime= PlayerPrefs.GetInt("bestTime_"+(i+1), 0);
				
				// bestTime is stored in hundredths of a second. For example, 12345 gives 123
				// seconds, which is shown as 02:03:45.
				int totalSeconds=bestTime/100;
				string minutes=""+(totalSeconds/60);
				
				string seconds=""+(totalSeconds%60);
				string hundredths=""+(bestTime%100);
				
				// Each part is zero-padded to two digits.
				if(int.Parse(minutes)<10)
					minutes="0"+minutes;
				if(int.Parse(seconds)<10)
					seconds="0"+seconds;
				if(int.Parse(hundredths)<10)
					hundredths="0"+hundredths;
				print("newLevel "+newLevel);
				scoreTxt.text =           "           "+minutes + ":" +seconds+ ":" + hundredths ;
				
				// The just-unlocked level's time is hidden; NewLevelUnlocked re-enables it through
				// textRef.
				if(i == newLevel && i!=0)
				{
					textRef =scoreTxt ; 
					scoreTxt.enabled =false;
				}	
				// The bar is full when the following level is already unlocked.
				barValue = PlayerPrefs.GetInt("Mission-"+(i+2), 0) > 0 ?   1.0f : 0.0f;
				if(barValue == 0)
				{
					print(i+" i "+" Locked "+(i+2));
						
					 // The selected level's bar shows currentProgress over HitToUnlockLevel,
					 // capped at 1, and isSelected records that the cap was reached.
					 if(i == selectedLevel)
					 {
					 	print("SelectedLevel"+selectedLevel);
					 	int isSelected = 0;
						if(Monitor.currentProgress > 0 )
						{
							if(Monitor.currentProgress >= Monitor.HitToUnlockLevel )
							{
							 barValue = 1;
                                                      isSelected = 1;
							}
							else
							 barValue =Monitor.currentProgress/Monitor.HitToUnlockLevel;
						}
						else
							barValue =0;
							
						// Animates from the previous fraction to the new one. Passing true when
						// full makes the coroutine chain into NewLevelUnlocked.
						StartCoroutine( Progressbar( goImage, i, prevBarValue, barValue ,barValue ==1 ) );
						
						// The score is written to PlayerPrefs only when the selected level is the
						// recorded highest unlock and its successor is still locked. The in-memory
						// copy is updated regardless.
						if(Monitor.currentProgress > PlayerPrefs.GetInt("prevBarScore"))
						{
							if(PlayerPrefs.GetInt("highestAlreadyUnlock") ==  selectedLevel && PlayerPrefs.GetInt("Mission-"+(selectedLevel+2), 0) <=0)
								PlayerPrefs.SetInt("prevBarScore", Monitor.currentProgress);
							Monitor.prevBarScore = Monitor.currentProgress; 
						}
						// The coroutine above already received the old prevBarValue as a float
						// argument, so this new value only affects later tiles and later visits.
						prevBarValue = Monitor.prevBarScore/Monitor.HitToUnlockLevel; 
						
						// Progress counters are cleared once a level is freshly unlocked or its
						// bar reached full.
						if(Monitor.freshUnlocked == i+1 || isSelected==1)
						{
							ResetProgressBarValues(); 
							print("reset"); 
						}
					}  
					else if(  i == highestAlreadyUnlock )
					{
					 	print("highest "+i);
						StartCoroutine( Progressbar(goImage,i, prevBarValue, Monitor.prevBarScore/Monitor.HitToUnlockLevel ,false));
					}					
				}
				else
				if( i+1 == newLevel )
				{
					StartCoroutine( PlayStarEffect(goImage,true, i) );
					print("NEw Level Unlocked");
					print("prevBarValue "+prevBarValue+" progressBarOf "+(selectedLevel+1));
					StartCoroutine( Progressbar(goImage,i, prevBarValue, barValue ,true ) );
				}	
				else 
				{
					
					// Other completed levels get instant stars and a static full bar through the
					// non-coroutine overload.
					StartCoroutine( PlayStarEffect(goImage,false, i ) );
					print("full "+(i+1));
					barValue = 1 ;
					Progressbar(goImage, i, barValue);
				}	
			}
			else
				scoreTxt.text = "       ";
			
			scoreTxt.font = font;
			scoreTxt.alignment = TextAnchor.UpperRight;
			scoreTxt.color = Color.white;
			scoreTxt.fontSize = (int)textSize ; 
			
					  
			RectTransform rectLevel3	= (RectTransform) goTxt.transform;
			rectLevel3.anchoredPosition = new Vector3(0,rectLevel.sizeDelta.y*0.13f,0);
			rectLevel3.sizeDelta = new Vector2(baseScreenSize.x/2.1f, rectLevel3.sizeDelta.y);
			rectLevel3.sizeDelta = new Vector2(rectLevel3.sizeDelta.x, baseScreenSize.y/3);
			rectLevel3.localScale = new Vector3(1,1,1);
	
		}
		
		// The initial scroll puts the chosen tile at the rest position, one half-screen step per
		// index. For example, a width of 800 and selectedLevel 2 give x = -800. With a pending
		// unlock it starts at newLevel-1, and NewLevelUnlocked then slides one more step.
		if(newLevel == 0)
		{
			transform.position = new Vector3(-(Screen.width*0.5f*(selectedLevel)),
					                              	transform.position.y,transform.position.z);
		print("selectedLevel "+selectedLevel);
		}
		else			                              	
			transform.position = new Vector3(-(Screen.width*0.5f*(newLevel-1)),
				                              	transform.position.y,transform.position.z);
		// Scales are computed once for the starting position; Update only refreshes them while the
		// strip moves.
		manageImagesScale(); 
	}
	
	/// <summary>
	/// Adds one star per saved stars_ count, spaced 45 px apart. With starEffect, each star shrinks
	/// from 4x to 1x over 0.25 s, and the 0.3 s wait before the next star makes them appear in
	/// sequence. Without it, the coroutine never yields and finishes inside StartCoroutine.
	/// </summary>
	public virtual IEnumerator PlayStarEffect(GameObject img, bool starEffect, int i)
	{
	
			int gotStars = PlayerPrefs.GetInt("stars_"+(i+1), 0 );
			
			for(int j=1; j<=gotStars; j++ )
			{
		      GameObject starImageObj = new GameObject("star_"+j);
				starImageObj.transform.parent =img.transform ; 
				RawImage starRawImage	= starImageObj.AddComponent(typeof(RawImage)) as RawImage;
				RectTransform starRect	= (RectTransform) starImageObj.transform;
				starRawImage.texture = fullStarTexture;
				starRect.anchoredPosition = new Vector3(128+( (j-1) *45),88,0);
            	starRect.sizeDelta = new Vector2(40, starRect.sizeDelta.y);
            	starRect.sizeDelta = new Vector2(starRect.sizeDelta.x, 70);
		  		starRect.localScale = new Vector3(1,1,1);
		  		
		  		if(starEffect)
            	{
            		starRect.localScale = new Vector3(4,4,4);
            		float dur = 0.25f ;
           		 	Hashtable ht = iTween.Hash("scale",Vector3.one,"time",dur,"easeType",iTween.EaseType.easeOutSine);
            		iTween.ScaleTo(starImageObj.gameObject, ht);
					yield return new WaitForSeconds(dur *1.2f);
            	}
			}
	
		
	}  
	
	/// <summary>
	/// Clearing the flag first keeps the unlock sequence from repeating on the next visit. The
	/// method jumps to slot newLevel-1, then tweens half a screen left over 0.7 s. After one second
	/// it swaps the lock badge, resets progress, shows the effect and preselects the following
	/// level.
	/// </summary>
	public virtual IEnumerator NewLevelUnlocked()
	{
		PlayerPrefs.SetInt("NewLevelUnlocked", 0);
		selectedLevel = newLevel - 1; 
		transform.position = new Vector3(-(Screen.width*0.5f*(newLevel-1)),
				                              	transform.position.y,transform.position.z);
        manageImagesScale();            
                    print("NEW Level"+newLevel);                  
		// A nonzero speed makes Update rescale the tiles during the tween; zeroSpeed clears it on
		// completion.
		scrollingSpeed.x = 0.1f;
		// Stops any running strip tween so two MoveTo calls do not compete.
		iTween.Stop(gameObject);
		iTween.MoveTo(gameObject,  iTween.Hash("position",new Vector3(transform.position.x-Screen.width*0.5f,transform.position.y, transform.position.z),
			"time", 0.7f, "easetype", iTween.EaseType.easeOutSine,"oncomplete", "zeroSpeed", "oncompletetarget", this.gameObject ));
		print("2XMove");
		
			 print("Meet......");
	      yield return new WaitForSeconds(1);
	
	
		if(unlockedLevelImage !=null)
			unlockedLevelImage.texture = starTextures[0];
		ResetProgressBarValues() ;
		effect.gameObject.SetActive(true);
		PlayerPrefs.SetInt("SelectedLevel", newLevel+1);
		if(textRef!=null)
			textRef.enabled = true; 
		
			
	}
	
	/// <summary>
	/// Zeroes the Monitor progress counters and the static bar fractions. The level check compares
	/// the one-based SelectedLevel with highestAlreadyUnlock+1, mirroring the zero-based check used
	/// in Start.
	/// </summary>
	public virtual void ResetProgressBarValues()
	{
		Monitor.freshUnlocked =0;
		Monitor.currentCrashCount =0;
		Monitor.currentProgress =0;
		Monitor.prevBarScore =0;
		int level = PlayerPrefs.GetInt("SelectedLevel");
		if(PlayerPrefs.GetInt("highestAlreadyUnlock") +1 ==  level && PlayerPrefs.GetInt("Mission-"+(level+1), 0) <=0)
			PlayerPrefs.SetInt("prevBarScore", Monitor.currentProgress);
		barValue = 0 ;
		prevValue =0; 
	    prevBarValue  = 0; 
					
	}
	
	/// <summary>
	/// Builds a static bar: a background, and a fill child whose x scale is barValue. It also
	/// repoints barRectTransfrom at this new fill.
	/// </summary>
	public virtual void Progressbar(GameObject img, int i, float barValue)
	{
				  
				 print("i "+i+"value "+barValue); 
			GameObject barP = new GameObject("PLevel_"+(i+1));
			barP.transform.parent = img.transform;
			RawImage barRawImgP = barP.AddComponent(typeof(RawImage)) as RawImage;
			RectTransform barRectTransfromP	= barRawImgP.rectTransform;
			barRectTransfromP.anchoredPosition = new Vector3(0,0,0);
			barRectTransfromP.sizeDelta = new Vector2(baseScreenSize.x/4.5f, barRectTransfromP.sizeDelta.y);
			barRectTransfromP.sizeDelta = new Vector2(barRectTransfromP.sizeDelta.x, baseScreenSize.y/60);
			barRectTransfromP.localScale = new Vector3(1,1,1);
			barRectTransfromP.localPosition = new Vector3(128, 130, 0);
			barRawImgP.color = progressbarColorInner;
			barRawImgP.texture = spriteBar;
			
			
			GameObject bar = new GameObject("Level_P_"+(i+1));
			bar.transform.parent = barP.transform;
			RawImage barRawImg = bar.AddComponent(typeof(RawImage)) as RawImage;
			barRawImg.texture = spriteBar;
			
			barRectTransfrom = barRawImg.rectTransform;
			barRectTransfrom.anchoredPosition = new Vector3(0,0,0);
			barRectTransfrom.sizeDelta = new Vector2(baseScreenSize.x/4.5f, barRectTransfrom.sizeDelta.y);
			barRectTransfrom.sizeDelta = new Vector2(barRectTransfrom.sizeDelta.x, baseScreenSize.y/60);
			barRectTransfrom.localScale = new Vector3(1,1,1);
			// A left pivot placed at minus half the parent width makes x scales from 0 to 1 grow
			// the fill from the left edge.
			barRectTransfrom.pivot = new Vector2(0,0.5f);
			barRectTransfrom.localPosition = new Vector3(-barRectTransfromP.sizeDelta.x/2, 0, 0);
			barRawImg.color = progressbarColorOuter;
			barRectTransfrom.localScale = new Vector3(barValue,barRectTransfrom.localScale.y,barRectTransfrom.localScale.z);
				
	}
	
			
			
	/// <summary>
	/// Builds the same bar as the static overload, then tweens the fill from prevBarValue to
	/// barValue over 1 s after a 0.25 s delay. The 1.3 s wait ends just after the tween does. The
	/// coroutine then starts the unlock sequence when asked and newLevel is below 30; otherwise it
	/// clears the NewLevelUnlocked flag.
	/// </summary>
	public virtual IEnumerator Progressbar(GameObject img, int i,float prevBarValue, float barValue, bool isNewLevelUnlocked)
	{
		print ("BarVal "+barValue+"prevBarValue "+prevBarValue+"i "+i);
			GameObject barP = new GameObject("PLevel_"+(i+1));
			barP.transform.parent = img.transform;
			RawImage barRawImgP = barP.AddComponent(typeof(RawImage)) as RawImage;
			RectTransform barRectTransfromP	= barRawImgP.rectTransform;
			barRectTransfromP.anchoredPosition = new Vector3(0,0,0);
			barRectTransfromP.sizeDelta = new Vector2(baseScreenSize.x/4.5f, barRectTransfromP.sizeDelta.y);
			barRectTransfromP.sizeDelta = new Vector2(barRectTransfromP.sizeDelta.x, baseScreenSize.y/60);
			barRectTransfromP.localScale = new Vector3(1,1,1);
			barRectTransfromP.localPosition = new Vector3(128, 130, 0);
			barRawImgP.color = progressbarColorInner;
			barRawImgP.texture = spriteBar;
			
		 
			GameObject bar = new GameObject("Level_P_"+(i+1));
			bar.transform.parent = barP.transform;
			RawImage barRawImg = bar.AddComponent(typeof(RawImage)) as RawImage;
			barRawImg.texture = spriteBar;
			barRectTransfrom = barRawImg.rectTransform;
			barRectTransfrom.anchoredPosition = new Vector3(0,0,0);
			barRectTransfrom.sizeDelta = new Vector2(baseScreenSize.x/4.5f, barRectTransfrom.sizeDelta.y);
			barRectTransfrom.sizeDelta = new Vector2(barRectTransfrom.sizeDelta.x, baseScreenSize.y/60);
			// The fill starts at the previous fraction so the tween continues from where the last
			// visit left off.
			barRectTransfrom.localScale = new Vector3(prevBarValue,1,1);
			barRectTransfrom.pivot = new Vector2(0,0.5f);
			barRectTransfrom.localPosition = new Vector3(-barRectTransfromP.sizeDelta.x/2, 0, 0);
			barRawImg.color = progressbarColorOuter;
			
		  	 Hashtable ht = iTween.Hash("delay", 0.25f, "from", prevBarValue, "to", barValue, "time", 1.0f, 
		  	 							"onupdate",  "changeMotionBlur", "easeType", iTween.EaseType.linear);
			 iTween.ValueTo(gameObject, ht);
		
			yield return new WaitForSeconds(1.3f); 
			
			if( isNewLevelUnlocked && newLevel<30)
			StartCoroutine(NewLevelUnlocked());
			else
			PlayerPrefs.SetInt("NewLevelUnlocked", 0);
			
				  
	}
	
	/// <summary>
	/// This is the iTween onupdate target. It scales barRectTransfrom, which is the fill created by
	/// the most recent Progressbar call, whichever tile that was.
	/// </summary>
	public virtual void changeMotionBlur(float newValue)
    {
        barRectTransfrom.localScale =  new Vector3(newValue,1,1);
    }
                      
	/// <summary>
	/// Scale falls linearly with horizontal distance from the screen centre and is floored at 0.5.
	/// For example, with a width of 800, a tile at x=600 is 200 away and gets 1-200/760, about
	/// 0.74.
	/// </summary>
	public virtual void manageImagesScale()
	{	
		for(int i= 0; i<imagesArray.Length; i++ )
		{
			float dist = (Screen.width*0.5f) - imagesArray[i].position.x;
			if(dist<0)
				dist = dist * -1.0f;
			
			
			float scale = 1- (dist / (Screen.width*0.95f));
			if(scale <0.5f)
				scale = 0.5f;		
		
			imagesArray[i].localScale = new Vector3(1,1,1) *scale;
		}
	}
	
	public virtual void Update()
	{
		// Input and scaling pause while an alert is shown, since any nonzero alertStatus returns
		// early.
		if(Monitor.alertStatus!=0)
		return;
		
		// Tiles are rescaled only while the strip has speed.
		if(scrollingSpeed.x !=0)
			manageImagesScale();	
		
		manageScrolling();
	}
	
	public virtual void zeroSpeed()
	{
		scrollingSpeed.x = 0.0f;
	}
	
	public virtual void manageScrolling()
	{
		
		// On press, pressPoint stays equal to currentPoint until a later held frame records
		// movement.
		if(Input.GetButtonDown("Fire1"))
		{	
			isTouched = 1;
			currentPoint= new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			previousPoint= new Vector2(Input.mousePosition.x, Input.mousePosition.y); 
			pressPoint = previousPoint;
			for(int i=0; i<imagesArray.Length; i++ )           
			{                                                                           
				// The hit box is the tile's scaled half-size centred on its world position. Only
				// the tile within 5 px of screen centre shrinks to 0.9 as press feedback.
				if( new Rect(imagesArray[i].position.x - ( imagesArray[i].localScale.x * imagesArray[i].parent.localScale.x * baseScreenSize.x * 0.25f),                                                                      
							imagesArray[i].position.y -  ( imagesArray[i].localScale.y * imagesArray[i].parent.localScale.y * baseScreenSize.y  * 0.25f),                                                                   
							imagesArray[i].localScale.x * imagesArray[i].parent.localScale.x * baseScreenSize.x  * 0.5f,                                                                   
							imagesArray[i].localScale.x * imagesArray[i].parent.localScale.y *  baseScreenSize.y * 0.5f ).Contains( currentPoint ) )  
				{
					float dist =  imagesArray[i].position.x - Screen.width /2f  ;
					if(dist<0)
						dist = dist * -1 ;
					if ( dist <= 5)
			  		imagesArray[i].localScale = imagesArray[i].localScale  * 0.9f;		
					
				} 
			}
					
		}
		
		// The release check runs before the held-frame update, so currentPoint still holds the
		// last held frame's position. The release counts as a tap only if no movement was
		// recorded.
		if(Input.GetButtonUp("Fire1"))
		{	
			isTouched = 0 ;
			if(currentPoint == pressPoint ) 
			{
				for(int i=0; i<imagesArray.Length; i++ )           
				{                                                                           
					if( new Rect(imagesArray[i].position.x - ( imagesArray[i].localScale.x * imagesArray[i].parent.localScale.x * baseScreenSize.x * 0.25f),                                                                      
								imagesArray[i].position.y -  ( imagesArray[i].localScale.y * imagesArray[i].parent.localScale.y * baseScreenSize.y  * 0.25f),                                                                   
								imagesArray[i].localScale.x * imagesArray[i].parent.localScale.x * baseScreenSize.x  * 0.5f,                                                                   
								imagesArray[i].localScale.x * imagesArray[i].parent.localScale.y *  baseScreenSize.y * 0.5f ).Contains( currentPoint ) )  
					{
					 float dist =  imagesArray[i].position.x - Screen.width /2f  ;
						if(dist<0)
							dist = dist * -1 ;
						if ( dist <= 5)
						{
			 				imagesArray[i].localScale = new Vector3(1,1,1);	
			 				MusicPlayingScript.@delegate.playButtonEffect();
			 				// For a locked level, one up to two past highestUnlocked gets the
			 				// LEVEL_LOCKED message and anything further gets STAGE_UNREVEALED.
			 				// alertStatus 4 then freezes Update.
			 				if(PlayerPrefs.GetInt("Mission-"+(i+1)) == 0)
			 				{
			 					if(i+1<=highestUnlocked +2)
			 					{
			 				 		Monitor.responseHeading = ConstantStrings.LEVEL_LOCKED ;
			 				 		Monitor.responseDescription = ConstantStrings.COMPLETE_PREVIOUS ; 
			 					}
			 					else
			 					{
			 						Monitor.responseHeading = ConstantStrings.STAGE_UNREVEALED ;
			 				 		Monitor.responseDescription = ConstantStrings.UNLOCK_PREVIOUS ; 
			 					}
			 					scrollingDirection.x  = 0; 
			 				 		Monitor.alertStatus = 4 ;
			 				} 		 	
			 				else
			 				{
			 					// An unlocked level saves the selection and loads the scene named
			 					// level_ plus its one-based number.
			 					Monitor.alertStatus =1; 
			 					Monitor.delegateObject.activateLoading();
			 					PlayerPrefs.SetInt("SelectedLevel", (i+1));
			 	 				Constant_Init.LevelSelection = i+1;
			 	 				Application.LoadLevel("level_"+(i+1));
			 				}
						}
					} 
				}
				
				// Edge taps are ignored in the bottom 15% of the screen and while the strip is off
				// a step multiple. For example, with a width of 800, x=-400 is a rest point
				// because -400 % 400 == 0.
				if(Input.mousePosition.y > Screen.height *0.15f)
				{
					if( ((int)transform.position.x) % (Screen.width/2) == 0)
					{
						// A tap in the right 20% steps forward unless the strip is at the last
						// slot; a tap in the left 20% steps back unless it is at 0.
						if(currentPoint.x > Screen.width *0.8f && transform.position.x > -(Screen.width*0.5f*(imagesArray.Length-1)))
						{	scrollingSpeed.x = 0.1f;
							iTween.Stop(gameObject);
							iTween.MoveTo(gameObject, 
							iTween.Hash("position",new Vector3(transform.position.x-Screen.width*0.5f,transform.position.y, transform.position.z),
							"time", 0.4f, "easetype", iTween.EaseType.easeOutSine,"oncomplete", "zeroSpeed", "oncompletetarget", this.gameObject ));
							
							print("2XMove");
						}
						else if(currentPoint.x < Screen.width *0.2f && ((int)transform.position.x) < 0 )
						{
							scrollingSpeed.x = 0.1f;
							iTween.Stop(gameObject);
							iTween.MoveTo(gameObject, 
							iTween.Hash("position",new Vector3(transform.position.x+Screen.width*0.5f,transform.position.y, transform.position.z),
							"time", 0.4f, "easetype", iTween.EaseType.easeOutSine, "oncomplete", "zeroSpeed", "oncompletetarget", this.gameObject ));
							
							print("3XMove");
						}
					}
				}
			}						
		}
		
		if(isTouched  == 1)
		{
			currentPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y);
			// While held, speed is twice the per-frame horizontal pointer delta. The last nonzero
			// sign is kept in scrollingDirection for the snap.
			scrollingSpeed.x = (currentPoint.x - previousPoint.x)*2;			
			scrollingSpeed.y = (currentPoint.y - previousPoint.y);
			if(scrollingSpeed.x > 0)
				scrollingDirection.x = 1;
			if(scrollingSpeed.x < 0)
				scrollingDirection.x = -1;
			
			previousPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		}
				
		if(scrollingSpeed.x!=0)
		{
			// Decay applies only above 1% of the screen width; slower speeds are left for the snap
			// logic.
			if(scrollingSpeed.x < -Screen.width *0.01f || scrollingSpeed.x > Screen.width * 0.01f)
			scrollingSpeed.x =scrollingSpeed.x * 0.95f;
		
		}
		
		
		if( isTouched == 0)
		{
			
			// Once the coasting speed is within ±1% of the width, a snap target is chosen and the
			// state moves to 2. A zero speed is replaced by ±1% of the width in the remembered
			// direction.
			if(scrollingSpeed.x >=-Screen.width * 0.01f && scrollingSpeed.x <=Screen.width * 0.01f)
			{
				if( scrollingSpeed.x == 0)
				{
					if(scrollingDirection.x > 0)
						scrollingSpeed.x = Screen.width * 0.01f;
					else if(scrollingDirection.x < 0)
						scrollingSpeed.x = -Screen.width * 0.01f;
					scrollingDirection.x = 0;
				}	
				
				if(scrollingSpeed.x > 0)
				{			
						// C# integer division truncates toward zero. With a step of 400 and
						// x=-500, moving right snaps to -400 and moving left snaps to -800.
						nearTargetX = ( ((int)transform.position.x) / (Screen.width/2) )* ( Screen.width/2);
				}
				else if(scrollingSpeed.x < 0)
				{
						nearTargetX = ( ((int)transform.position.x) / (Screen.width/2) - 1)* ( Screen.width/2) ;
				}
			
				isTouched = 2;
			} 
			
			if(scrollingSpeed.y !=0)
				scrollingSpeed.y =scrollingSpeed.y * 0.95f;
			if(scrollingSpeed.y >=-0.1f && scrollingSpeed.y <=0.1f)
				scrollingSpeed.y = 0;
							
			
			
			// Overshooting either end tweens back with easeOutBack, to 0 or to the last tile's
			// slot.
			if(transform.position.x >0)
			{
				scrollingSpeed.x = 0.1f;
				iTween.MoveTo(gameObject, 
							iTween.Hash("position",new Vector3(0,transform.position.y,transform.position.z),
							"time", 0.5f, "easetype", iTween.EaseType.easeOutBack,"oncomplete", "zeroSpeed", "oncompletetarget", this.gameObject ));
				print("XMove");	
			}
			if(transform.position.x <  -(Screen.width*0.5f*(imagesArray.Length-1)))
			{
				scrollingSpeed.x = 0.1f;
				iTween.MoveTo(gameObject, 
							iTween.Hash("position",new Vector3(-(Screen.width*0.5f*(imagesArray.Length-1)),
				                               transform.position.y, transform.position.z),"time", 0.5f,
				                               "easetype", iTween.EaseType.easeOutBack,
				                                 "oncomplete", "zeroSpeed", "oncompletetarget", this.gameObject ));
				 print("1XMove");			  	
			}
		}
		if(isTouched ==1)
		{	
			// While held past either end, speed is cut to one eighth, which gives drag resistance.
			if( transform.position.x >0 || transform.position.x <  -(Screen.width*0.5f*(imagesArray.Length-1)))
				scrollingSpeed.x = scrollingSpeed.x * 0.125f;
		}		
		

		// States 0 and 1 move freely; only x changes because vertical is false.
		if(isTouched !=2)
		transform.position = new Vector3(transform.position.x + (horizontal?scrollingSpeed.x:0), transform.position.y + (vertical?scrollingSpeed.y:0), transform.position.z);
			
			if(isTouched ==2)
			{
				// State 2 steps toward nearTargetX and clamps on overshoot, zeroing the speed so
				// the strip stays put until the next press.
				if(transform.position.x < nearTargetX)
				{	
					transform.position = new Vector3((transform.position.x + scrollingSpeed.x) , 
					                        transform.position.y, transform.position.z);
					if(transform.position.x > nearTargetX)
					{
						transform.position = new Vector3((nearTargetX) , transform.position.y, transform.position.z);
						scrollingSpeed.x = 0 ; 
					}	
				}	
				
				if(transform.position.x > nearTargetX)
				{	
					transform.position = new Vector3((transform.position.x + scrollingSpeed.x) , 
					                 transform.position.y, transform.position.z);
					 if(transform.position.x < nearTargetX)
					{
						transform.position = new Vector3((nearTargetX) ,
					                        transform.position.y, transform.position.z);
					scrollingSpeed.x = 0 ; 
					}		
				}	
			
			}
		 	
	}

	
	/// <summary>
	/// Only logs the value it receives.
	/// </summary>
	public virtual void UpdateProgress(float _value)
	{
		print("v......... " +_value);	
	}
	
	public virtual void OnDestroy()
	{
		// Stores the zero-based index of the last unlocked tile, which Start compares with
		// zero-based tile indices on the next visit.
		PlayerPrefs.SetInt("highestAlreadyUnlock", highestUnlocked - 1 ) ; 
	}
}
