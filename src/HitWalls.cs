/*
 * Tracks the player car's hit points and turns them into the crash, death and continue flow.
 * Collisions with opponents, grinding against them and HitEffect each take one step off
 * health_Max_Hit; Update copies it into Monitor.temp_Health every frame, and ManageHealth eases
 * the health bar toward healthBarHelper and starts PlayerDead once the bar has almost emptied. A
 * hit on a killer or side wall and PlayerDead run much the same sequence: freeze the body, spawn
 * the blast, wait, maybe launch an interstitial, then nearly stop time and set Monitor.gameStatus
 * to -100. When Monitor.gameStatus becomes 100, Update restores full health and respawns the car.
 */
using UnityEngine;
using System.Collections;

public class HitWalls : MonoBehaviour 
{ 
	
	/// <summary>
	/// Static, so every instance shares it; set to true by each crash sequence and never cleared in
	/// this class.
	/// </summary>
	public static bool crashSounds;
	/// <summary>
	/// Once true, OnCollisionEnter skips the wall branch and ManageHealth stops starting
	/// PlayerDead; this class only ever sets it to true.
	/// </summary>
	public  bool got_hit; 
	public  bool crashed; 
	RespawnPlayer respawnPlayerScript;
	public bool removeWheel;
	public bool shakeCam;
	public AnimationPlaying animPlayingScript;
	public Transform blackCam;
	public Transform exp;
	/// <summary>
	/// Lets the one-time crash setup run once per life; cleared when it runs, set again on continue
	/// in Update and at the end of PlayerDead.
	/// </summary>
	private bool shakeCamFlag = true;
	
	/// <summary>
	/// Full health captured in Start; used to refill health and as the denominator of the bar
	/// fraction.
	/// </summary>
	private float actual_Health_Max_Hit; 
	public int health_Max_Hit=5;
	private float grindTime=0;

	private float lerpValue;
	/// <summary>
	/// Target the bar is eased toward; it tracks health_Max_Hit except on a wall crash, where it
	/// drops straight to 0.
	/// </summary>
	[HideInInspector] public int healthBarHelper;

    private RaycastHit hit;

    /// <summary>
    /// 0 while alive, 1 after a wall crash; opponent damage only applies at 0, and ResetGameStats
    /// clears it.
    /// </summary>
    private int isDead=0;
    private Vector3 blastEffectPos;

    public static Transform killer;
    /// <summary>
    /// Shared by all instances, loaded from PlayerPrefs in Start and saved in OnDestroy.
    /// </summary>
    private static int deadCount;
    
    private int MAX_DEAD_COUNT =3;
	[HideInInspector] public Transform blastEffect;
	
	private GameObject newObject ;

	TextureChanging materialTaker;

    public bool lowHealthStatus;
    public static HitWalls instance = null;
	void Awake()
	{
		instance = this;
	}

	void Start()
	{
         // Overrides the Inspector value, so the car starts with 25 hits whatever the component
         // holds.
         health_Max_Hit = 25;

		materialTaker = GetComponent<TextureChanging> ();
		
         // Overrides the field's default of 3.
         MAX_DEAD_COUNT = 2;
        
        respawnPlayerScript = GetComponentInParent<RespawnPlayer>() ;
		// Must run after the override above so refills and the bar fraction use 25.
		actual_Health_Max_Hit = health_Max_Hit;  
		healthBarHelper= health_Max_Hit;
         
        blastEffectPos = new Vector3( 0, 0, 6 );
        // PlayerPrefs.GetInt returns 0 when the key has never been saved.
        deadCount = PlayerPrefs.GetInt("DeadCount");
	}
	
	/// <summary>
	/// Takes one hit, clamps at zero, mirrors the result into Monitor.temp_Health and starts the
	/// blink once it falls under Monitor.MinimumHealthToShowBlink.
	/// </summary>
	public void ReduceHealth()  
    { 
		// Example: 25 becomes 24, 1 becomes 0, and 0 stays 0.
		health_Max_Hit = health_Max_Hit - 1 > 0 ? health_Max_Hit - 1 : 0;
		healthBarHelper= health_Max_Hit;  
		Monitor.temp_Health=health_Max_Hit;
		if(Monitor.temp_Health< Monitor.MinimumHealthToShowBlink)
		{
			StartCoroutine( Monitor.delegateObject.BlinkEffect());
		} 
    }
	
 	/// <summary>
 	/// Written as a coroutine so the waits below run across frames after the collision callback
 	/// returns.
 	/// </summary>
 	IEnumerator OnCollisionEnter(Collision hit)
	 {
		if(!got_hit)
        { 
            if( hit.gameObject.tag == "killer" || hit.gameObject.tag == "SideWalls" )
            {

                // isDead is set right away, so later contacts cannot start a second crash while
                // this coroutine waits.
                if (Constant_Init.gameState == 0 && isDead==0)
                {
                    animPlayingScript.animation.enabled = false;
                    isDead = 1;
                    Monitor.delegateObject.loadingImage.gameObject.SetActive(false);
                    if( hit.gameObject.tag == "killer" )
                    {
                        killer = hit.transform;
                        print( "Killer" );
                    }


                    if (shakeCamFlag)
                    {
                        // Freezes physics and hides the animated body so only the blast is seen.
                        GetComponent<Rigidbody>().isKinematic = true;
                        animPlayingScript.gameObject.active = false;
                        dummy.playerGotHit = true;
                        crashSounds = true;
                        shakeCam = true;
                        shakeCamFlag = false;
                        got_hit = true;
                        crashed = true;
                        removeWheel = true;
                        StartCoroutine(jump());
                        // Only the bar is emptied; health_Max_Hit keeps its value, and because
                        // got_hit is already true ManageHealth will not start PlayerDead as well.
                        healthBarHelper = 0;

                        respawnPlayerScript.Car.renderer.materials = respawnPlayerScript.myMat;

                        blastEffect = (Transform)Instantiate(exp, this.transform.position, Quaternion.identity);
						materialTaker.mainBlastMaterial.CopyPropertiesFromMaterial (materialTaker.carMaterial);
                        blastEffect.parent = blackCam.parent;
                        // Parented under the camera's parent at local (0, 0, 6), so the blast
                        // shows in front of the camera.
                        blastEffect.localPosition = blastEffectPos;
                    }

                    yield return new WaitForSeconds(1);
                    if (shakeCam)
                    {
                        Monitor.currentCrashCount++; 
                    }
                    print("Monitor" + Monitor.gameStatus);
                    // Adds 1.5 seconds before the ad step when an interstitial is already loaded.
                    float delayTime = GoogleMobileAd.IsInterstitialReady ? 1.5f : 0;
                    yield return new WaitForSeconds(delayTime);
                    // -100 marks a death already handled, so deadCount and the ad step run once
                    // per death.
                    if (Monitor.gameStatus != -100)
                    {
                        // With MAX_DEAD_COUNT at 2, on level 1 deaths 1 and 2 skip the ad and
                        // death 3 launches it; other levels launch it every time.
                        deadCount ++;
                        Monitor.delegateObject.gameObject.SetActive(false);
                        // Level 1 holds the interstitial back as PlayerDead does.
                        if (PlayerPrefs.GetInt("SelectedLevel") != 1 || deadCount > MAX_DEAD_COUNT)
                            JCBridge.LaunchAdInterstitial();
                        Monitor.delegateObject.gameObject.SetActive(true);
                        Monitor.gameStatus = -100;
                    }
                    // Scaled time nearly stops, so any later WaitForSeconds only finishes once
                    // something raises Time.timeScale again.
                    Time.timeScale = .00001f;
                    shakeCam = false;
                }
             
			}
		}	
	
        // Opponent contact is checked even after got_hit, but only while isDead is 0.
        if(hit.gameObject.tag == "opponents" && Constant_Init.gameState==0 && isDead==0)  
		{
            Vector3 relativePosition = transform.InverseTransformPoint(hit.transform.position);
            EnemyHitWalls hitwalls = hit.transform.root.GetComponent<EnemyHitWalls>();
            float oppSize = 0f;
            float plrSize = 0f;
            if( hitwalls!=null && hitwalls.Car!=null )
            {
                oppSize = hitwalls.Car.renderer.bounds.size.z/2f;
            }
            RespawnPlayer respawnPlr = GetComponent<RespawnPlayer>();

            if( respawnPlr!=null && respawnPlr.Car!=null )
            {
                plrSize = respawnPlr.Car.renderer.bounds.size.z/2f;
            }
            // The right side is always 0, since the car's own position in its local space is the
            // origin. Example: both half-lengths 2 and the opponent at z = -2 gives -4 < -1.5, so
            // no damage; at z = 1 it gives -1, so damage is taken.
            if( relativePosition.z - oppSize < transform.InverseTransformPoint(transform.position).z - plrSize*.75f )
            {
                yield break;
            }
            
            Transform exp_parent = (Transform)Instantiate(Monitor.delegateObject.hitEffect, hit.transform.position, Quaternion.identity);
            exp_parent.parent = this.transform;
            Monitor.delegateObject.PlaySound();
            
            // Unlike ReduceHealth this path starts no blink; Update copies the new value into
            // Monitor.temp_Health next frame.
            health_Max_Hit = health_Max_Hit-1>0 ? health_Max_Hit-1:0 ;
            healthBarHelper= health_Max_Hit;
		}
	}	
	
	/// <summary>
	/// Debounced: calls within 0.25 seconds of the first cost only one hit, because isUnderProcess
	/// stays true until ResetProcessFlag clears it.
	/// </summary>
	public void HitEffect()
	{
        if (!isUnderProcess)
        {
            isUnderProcess = true;
            Monitor.delegateObject.IncreaseCrashBonus(true);
            ReduceHealth();
            StartCoroutine(ResetProcessFlag());
        }
	}

    bool isUnderProcess;
    IEnumerator ResetProcessFlag()
    {
        yield return new WaitForSeconds(.25f);
        isUnderProcess = false;
    }
      
	/// <summary>
	/// Uses the root's SoundType when the object has a parent and the root carries one; otherwise
	/// the object's own SoundType, and plays nothing if neither exists.
	/// </summary>
	void HandleSoundEffect(Transform hit)
	{
		SoundType soundtype = hit.root.GetComponent<SoundType>();
		print( "s "+hit.parent );
		if(hit.parent!=null && soundtype!=null)
		{
			if( soundtype.soundEffectType == SoundType.SoundEffectType.blast )
            {
                Monitor.delegateObject.PlaySound();
			}
			else
            { 
                Monitor.delegateObject.PlayMetalSound();
			}
		}
		else
		{
			soundtype = hit.GetComponent<SoundType>();
			if(soundtype!=null)
			{ 
				if( soundtype.soundEffectType== SoundType.SoundEffectType.blast )
                { 
                    Monitor.delegateObject.PlaySound();
				}
				else
                { 
                    Monitor.delegateObject.PlayMetalSound(); 
				}
			}
		
		}
	}
	
	/// <summary>
	/// After half a second takes one hit and puts _tag back on item if it still exists.
	/// </summary>
	IEnumerator ResetTag(GameObject item,string _tag)  
	{
		yield return new WaitForSeconds(0.5f); 
		health_Max_Hit = health_Max_Hit-1>0 ? health_Max_Hit-1:0 ;
		
		print( "..." +health_Max_Hit/actual_Health_Max_Hit) ;
		healthBarHelper= health_Max_Hit;
		if(item!=null)
		  item.tag=_tag;  
	}
	/// <summary>
	/// Counts grinding against an opponent: each stay call adds 0.01, so the 51st call passes 0.5
	/// and costs one hit; the count is per callback, not per second.
	/// </summary>
	void OnCollisionStay(Collision hit)
	{
		if(hit.gameObject.tag == "opponents" && Constant_Init.gameState==0 && isDead==0)  
		{
            Vector3 relativePosition = transform.InverseTransformPoint(hit.transform.position);
            EnemyHitWalls hitwalls = hit.transform.root.GetComponent<EnemyHitWalls>();
            float oppSize = 0f;
            float plrSize = 0f;
            if( hitwalls!=null && hitwalls.Car!=null )
            {
                oppSize = hitwalls.Car.renderer.bounds.size.z/2f;
            }
            RespawnPlayer respawnPlr = GetComponent<RespawnPlayer>();

            if( respawnPlr!=null && respawnPlr.Car!=null )
            {
                plrSize = respawnPlr.Car.renderer.bounds.size.z/2f;
            }
            if( relativePosition.z - oppSize < transform.InverseTransformPoint(transform.position).z - plrSize*.75f )
            {
                // Rear contacts also restart the grind count.
                grindTime = 0f;
                return;
            }
            grindTime+=.01f;     
			if(grindTime>0.5f)   
			{
				grindTime=0f;     
				health_Max_Hit = health_Max_Hit-1>0 ? health_Max_Hit-1:0 ;
                
				healthBarHelper= health_Max_Hit;

				print("....OnCollisionStay");
			}
		}
	}  
	 
	void OnCollisionExit(Collision hit)
	{
	 	// Leaving an opponent restarts the grind count, so short scrapes never add up.
	 	if(hit.gameObject.tag == "opponents" )   
		{
			grindTime=0;
		}
	}	
	IEnumerator respawnAfterDelay()
	{
		yield return new WaitForSeconds(2);
		respawnPlayerScript.respawn = true;
	}
	
	/// <summary>
	/// Runs every frame, so Monitor.temp_Health always matches current health.
	/// </summary>
	void Update()
	{
		Monitor.temp_Health=health_Max_Hit;

        // 100 is handled once: gameStatus is set to 3 below, so the next frame skips this block.
        if( Monitor.gameStatus == 100 )
        {
            if( killer!=null )
            {
                // Hides the object that caused the wall crash so the car does not respawn into it.
                killer.root.gameObject.SetActive(false);
                killer = null;
                print( "iller" );
            }
			health_Max_Hit = (int)actual_Health_Max_Hit;
            healthBarHelper = health_Max_Hit;
            print( "Continue..." + health_Max_Hit );
            Monitor.delegateObject.closeDoor();
            respawnPlayerScript.respawn = true;
            Monitor.gameStatus = 3;
            shakeCamFlag = true;
            // isDead clears one second later, so opponent contacts during the respawn do no
            // damage.
            StartCoroutine(ResetGameStats());
            Monitor.OnRespawnGame();
        }

		ManageHealth(); 
	}
	IEnumerator ResetGameStats()
	{
		yield return new WaitForSeconds(1.0f);
		isDead=0;
	}
	void ManageHealth()
	{
		// Moves the bar width 5 × deltaTime of the way to its target each frame. Example: 20 of 25
		// hits targets 0.8 of ACTUAL_HEALTH_LENGTH.
		lerpValue = Mathf.Lerp( Monitor.delegateObject.health.sizeDelta.x , Monitor.delegateObject.ACTUAL_HEALTH_LENGTH*(healthBarHelper/actual_Health_Max_Hit) , Time.deltaTime*5f );
        Monitor.delegateObject.health.sizeDelta =  new Vector2 ( lerpValue , Monitor.delegateObject.health.sizeDelta.y );
 
		if( health_Max_Hit<=0 && !got_hit)
		{
            // Waits for the bar to shrink under 2 units so the drain is seen; PlayerDead sets
            // got_hit before its first yield, so only one copy starts.
            if (Monitor.delegateObject.health.sizeDelta.x < 2f)
            {
                StartCoroutine(PlayerDead());
            }
		}
	}

	public void ResetHealth()
	{
		health_Max_Hit = (int)actual_Health_Max_Hit;
		healthBarHelper= health_Max_Hit;  
	}

	/// <summary>
	/// Death from running out of health; unlike the wall crash it swaps material slot 0 to the
	/// blast material, leaves isDead alone and keeps the Monitor object active.
	/// </summary>
	IEnumerator PlayerDead()
	{
		if(!got_hit && Constant_Init.gameState==0)
         {
		   got_hit=true;    
		   animPlayingScript.animation.enabled = false;
            //CAR CRASH SOUND
            if (shakeCamFlag)
            {
                dummy.playerGotHit = true;
                crashSounds = true;
                shakeCam = true;
                shakeCamFlag = false;
                got_hit = true;
                crashed = true;
                removeWheel = true;
                StartCoroutine(jump());
				respawnPlayerScript.myMat[0] = respawnPlayerScript.blast;
				respawnPlayerScript.Car.renderer.materials = respawnPlayerScript.myMat ;



				GetComponent<Rigidbody> ().isKinematic = true;
				animPlayingScript.gameObject.active = false;
            
				Transform exp_parent = (Transform)Instantiate (exp, this.transform.position, Quaternion.identity); 
				exp_parent.parent = blackCam.parent;
				exp_parent.localPosition = blastEffectPos;
				materialTaker.mainBlastMaterial.CopyPropertiesFromMaterial (materialTaker.carMaterial);
				print("BLAST");
            }

            yield return new WaitForSeconds(1);

            if (shakeCam)
            {
                Monitor.currentCrashCount++;
            } 


            print( "Monitor" + Monitor.gameStatus );
            float delayTime = GoogleMobileAd.IsInterstitialReady ? 1.5f : 0;
            yield return new WaitForSeconds(delayTime);
            if (Monitor.gameStatus != -100)
            {
                deadCount++;
                // Same rule as the wall crash: any level but 1 always, level 1 only after more
                // than MAX_DEAD_COUNT deaths.
                if(PlayerPrefs.GetInt("SelectedLevel") != 1)
                {
                    JCBridge.LaunchAdInterstitial();
                }
                else if( deadCount > MAX_DEAD_COUNT )
                {
                    JCBridge.LaunchAdInterstitial();
                }
                Monitor.gameStatus = -100;
            }
            Time.timeScale = .00001f;
            shakeCam = false;
            // Time.timeScale was just set near zero, so this and the next wait stretch out until
            // something restores time.
            yield return new WaitForSeconds(1);

            print("CrashedAlert");
			yield return new WaitForSeconds(0.5f);  

		  // Reached only after those waits, so a second crash setup stays blocked until then.
		  shakeCamFlag=true;
		} 
	}
	
	IEnumerator hide_CrashObjects(Transform obj)  
	{
		yield return new WaitForSeconds(1);
		obj.gameObject.SetActive(false);      
		
	}
    
    bool flag = true;
    int jumpDelay = 3;
    /// <summary>
    /// Three seconds after a crash raises jumpFlag, then half a second later clears it and
    /// gameStarted on the animation script.
    /// </summary>
    IEnumerator jump()
	{
		yield return new WaitForSeconds(jumpDelay);
		animPlayingScript.jumpFlag = true;

        yield return new WaitForSeconds(0.5f);
        animPlayingScript.gameStarted = false; 
        animPlayingScript.jumpFlag = false; 
        flag = true;
    }
    
    void OnDestroy()
    {
        // Caps the saved count at MAX_DEAD_COUNT + 1 so level 1 keeps showing ads without the
        // count growing; example: 7 is saved as 3.
        deadCount = deadCount > MAX_DEAD_COUNT ? MAX_DEAD_COUNT+1 : deadCount ;
        
        PlayerPrefs.SetInt("DeadCount",deadCount );
    }

    
}
