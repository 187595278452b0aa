/*
 * Holds the rider's animation and camera logic for a riding race game, plus shared static settings
 * and display strings. AnimationController and AnimationPlaying both put additive LEFT and RIGHT
 * lean clips on layer 10 and use their normalized time as a lean slider, switching between
 * STANDING, RIDING and BACK as Constant_Init.gameState and the steering values change.
 * AnimationPlaying also runs a timed intro coroutine across three cameras and pitches the rider
 * forward in LateUpdate from the static accelValue. ConstantStrings keeps the default text and
 * maps a PlayerPrefs language code to a language index, and Constant_Init holds the static game
 * state the other classes read.
 */
using System.Collections;
using System;
using UnityEngine;

[System.Serializable]
public class AnimationController : MonoBehaviour
{
    AnimationState leanLeft;
    AnimationState leanRight;
    /// <summary>
    /// Drives both lean poses every frame once the RIDING branch has been passed; 0 means no lean.
    /// </summary>
    public float inputSteer;
    public float forwardSteer;
    Vector3 tempPos;
    bool gameStarted;
    bool gameEnd;
    public bool playerDone;
    int random_no;
    bool playStand;
    bool stopLRAnim;
    bool  b4Riding;
    public bool enemy_hitWalls;
    public int key = 0;
    public bool stand = false;
    // Use this for initialization
    
    public virtual void  Start (){
 
        // LEFT and RIGHT must exist on the Animation component, or the state lookups give null and
        // the setup lines below fail.
        leanLeft = animation["LEFT"];
        leanRight = animation["RIGHT"];

        // Layer 10, additive blending, ClampForever and full weight make each lean clip a pose
        // that is laid over the base clip and held at whatever normalizedTime is set, instead of
        // playing through.
        leanLeft.layer = 10;
        leanRight.layer = 10;
        leanLeft.blendMode = AnimationBlendMode.Additive; // set left anim to blend additively on top of currently playing anim
        leanRight.blendMode = AnimationBlendMode.Additive;
        leanLeft.wrapMode = WrapMode.ClampForever;
        leanRight.wrapMode = WrapMode.ClampForever;
        leanRight.enabled = true;
        leanLeft.enabled = true;
        leanRight.weight = 1;
        leanLeft.weight = 1;

        animation["STANDING"].wrapMode = WrapMode.Loop;
        animation.Play("STANDING");
    }
    
    // Update is called once per frame
    public virtual void  Update (){
        // Requested every frame while stand is true, so the RIDING crossfade below in the same
        // frame can override it.
        if(stand)
            animation.CrossFade("STANDING");
        // The ride animation starts once, on the first frame where gameState is 0; gameStarted
        // then keeps this from firing again.
        if(!gameStarted && Constant_Init.gameState ==0){
            gameStarted=true;	
            animation.CrossFade("RIDING");
        }
        else{
            // The two sides get mirrored times: with inputSteer 0.5, RIGHT is set to 0.5 and LEFT
            // to -0.5. This branch also runs before gameState first reaches 0.
            leanLeft.normalizedTime = -inputSteer;
            leanRight.normalizedTime = inputSteer;
        }
        
        
        
        
        
        

    }

    public virtual void  Main (){
    }
}

[System.Serializable]
public class AnimationPlaying : MonoBehaviour
{
    AnimationState leanLeft;
    AnimationState leanRight;
    public float inputSteer;
    public float forwardSteer;
    Vector3 tempPos;
    public bool gameStarted;
    /// <summary>
    /// Static so other code can see that the intro has ended; Start clears it and sets it again
    /// after the last intro camera is turned off.
    /// </summary>
    public static bool startMainCam;
    bool gameEnd;
    public bool playerDone;
    int random_no;
    bool playStand;
    bool stopLRAnim;
    bool  b4Riding;
    public bool enemy_hitWalls;
    public int key = 0;
    public bool start = false;
    public Transform camera1 ;
    public Transform camera2;
    public Transform camera3;
    public bool jumpFlag;
    public bool jumpFlagSpeed; 
    public bool ride = false;
    public bool moveBack ;
    public bool frontBreak;
    public bool backBreak;
    public bool camMain = false;
    public Transform mainCamera;
    /// <summary>
    /// Picks the direction camera1 drifts in Update: 1 is -x, 2 is -z, 3 is +z, 4 is +x; other
    /// values leave it still.
    /// </summary>
    public int keyCam1 = 1;
    /// <summary>
    /// Same as keyCam1 for camera2, with 5 adding a diagonal drift.
    /// </summary>
    public int keyCam2 = 1;
    public static bool signal1 = false;
    public static bool signal2 = false;
    public bool wheelie;
    /// <summary>
    /// Forward tilt change per frame at 60 fps, scaled by Time.deltaTime*60 so the rate per second
    /// stays the same at other frame rates.
    /// </summary>
    float tiltRate = 0.51f;
    float forwardTilt;
    float maxForwardTilt = 2;
    
    
    
    /// <summary>
    /// Static input read in LateUpdate: a positive value tilts the rider forward and zero or less
    /// lets the tilt relax.
    /// </summary>
    public static  float accelValue;
    public static  bool isButtonPressed;
    
    // Use this for initialization
    
    public virtual IEnumerator  Start (){
        // All four cameras see to 3500 during the intro and are brought back to 3000 when it ends.
        mainCamera.camera.farClipPlane = 3500f;
            camera1.camera.farClipPlane = 3500f;
            camera2.camera.farClipPlane = 3500f;
            camera3.camera.farClipPlane = 3500f;
        startMainCam = false;
        leanLeft = animation["LEFT"];
        leanRight = animation["RIGHT"];
        // Must run after leanLeft and leanRight are looked up just above, since leanEnabled sets
        // fields on both.
        leanEnabled();
        animation["STANDING"].wrapMode = WrapMode.Loop;
        animation.Play("STANDING");
     // The timeline runs camera1 for 2 s, camera2 for 2 s and the orbiting camera3 for 1.8 s, 5.8
     // s in total. camera1 is only turned off here, so it has to be active when the scene starts.
     yield return new WaitForSeconds(2);
          camera1.gameObject.SetActive(false);
          camera2.gameObject.SetActive(true);
     yield return new WaitForSeconds(2);
          camera2.gameObject.SetActive(false);
          camera3.gameObject.SetActive(true);
          // While camMain is true, Update orbits camera3 around the rider instead of moving the
          // drifting cameras.
          camMain = true;
     yield return new WaitForSeconds(1.8f);
          camera3.gameObject.SetActive(false);
            mainCamera.camera.farClipPlane = 3000f;
            camera1.camera.farClipPlane = 3000f;
            camera2.camera.farClipPlane = 3000f;
            camera3.camera.farClipPlane = 3000f;
          camMain = false; 
          // start and startMainCam are set only after the intro cameras are gone.
          start = true;
         startMainCam = true;
         if(PlaneEffect.instance!= null )
            PlaneEffect.instance.transform.GetComponent<Renderer>().enabled = true;
            // Slows every time-scaled update and wait to 80 percent speed from here on.
            Time.timeScale = 0.8f;


    }
    
    // Update is called once per frame
    public virtual void  Update (){
        // following cameras
        if(!camMain && Constant_Init.gameState !=0 ){
            // Runs every frame while gameState is not 0, not only during the intro. Camera1 moves
            // 7 units per second in local space, about 0.117 per frame at 60 fps.
            if(keyCam1==1){
            camera1.transform.localPosition = new Vector3(camera1.transform.localPosition.x-Time.deltaTime*7,camera1.transform.localPosition.y,camera1.transform.localPosition.z); 
         }else if(keyCam1==2){
            camera1.transform.localPosition = new Vector3(camera1.transform.localPosition.x,camera1.transform.localPosition.y,camera1.transform.localPosition.z-Time.deltaTime*7);
         }else if(keyCam1==3){
            camera1.transform.localPosition = new Vector3(camera1.transform.localPosition.x,camera1.transform.localPosition.y,camera1.transform.localPosition.z+Time.deltaTime*7);
         }else if(keyCam1==4){
            camera1.transform.localPosition = new Vector3(camera1.transform.localPosition.x+Time.deltaTime*7,camera1.transform.localPosition.y,camera1.transform.localPosition.z);
         }    


         // Camera2 uses the same direction codes at 8 units per second.
         if(keyCam2==1){
            camera2.localPosition = new Vector3(camera2.localPosition.x-Time.deltaTime*8,camera2.localPosition.y,camera2.localPosition.z);
         }else if(keyCam2==2){
            camera2.transform.localPosition = new Vector3(camera2.transform.localPosition.x,camera2.transform.localPosition.y,camera2.transform.localPosition.z-Time.deltaTime*8);
         }else if(keyCam2==3){
            camera2.transform.localPosition = new Vector3(camera2.transform.localPosition.x,camera2.transform.localPosition.y,camera2.transform.localPosition.z+Time.deltaTime*8);
         }else if(keyCam2==4){
            camera2.transform.localPosition = new Vector3(camera2.transform.localPosition.x+Time.deltaTime*8,camera2.transform.localPosition.y,camera2.transform.localPosition.z);
         }else if(keyCam2==5){
             // Code 5 applies two moves in one frame, +4 per second on x and -2.5 per second on z,
             // for a diagonal drift.
             camera2.transform.localPosition = new Vector3(camera2.transform.localPosition.x+Time.deltaTime*4,camera2.transform.localPosition.y,camera2.transform.localPosition.z);
             camera2.transform.localPosition = new Vector3(camera2.transform.localPosition.x,camera2.transform.localPosition.y,camera2.transform.localPosition.z-Time.deltaTime*2.5f);
         }
      } 
      else if(camMain){
         // Turning at 100 degrees per second for the 1.8 s camMain phase gives about 180 degrees.
         // deltaTime and WaitForSeconds both use scaled time, so this holds at any timeScale.
         camera3.transform.RotateAround (transform.position, Vector3.up, 100 * Time.deltaTime);
          camera3.LookAt(transform.position);
      } else if(!ride || Constant_Init.gameState==1 || Constant_Init.gameState==2 )
            animation.CrossFade("STANDING");
        
        // Re-requested every frame while the ride is on and gameState is not 0.
        if(gameStarted&& Constant_Init.gameState !=0){
            
            animation.CrossFade("RIDING");
        }
        // The ride starts when gameState is 0, ride is set, the rider is not jumping and
        // forwardSteer is positive. gameStarted makes this fire once until BACK clears it.
        if(!jumpFlag && !gameStarted && Constant_Init.gameState ==0 && ride  && forwardSteer>0 ){
            gameStarted=true;	
            animation.CrossFade("RIDING");
        }else if(Constant_Init.gameState ==0){
        float tilt = Input.acceleration.x;
        // Tilts between -0.05 and 0.05 are treated as none, so small hand tremor does not lean the
        // rider.
        if (tilt <= -0.05f || tilt >= 0.05f) 
        { // if the input is outside a certain range
            // The lean eases toward 1.75 times the tilt. With tilt 0.4 the target is 0.7, and at
            // 60 fps each frame closes about a sixth of the remaining gap.
            tempPos = Vector3.Lerp(tempPos, new Vector3(tilt*1.75f, 0,0), Time.deltaTime*10);
           
        }
        else{
            // The lean returns to zero twice as fast as it builds, about a third of the gap per
            // frame at 60 fps.
            tempPos = Vector3.Lerp(tempPos, new Vector3(0, 0,0), Time.deltaTime*20);
        }
        leanLeft.normalizedTime = -tempPos.x;
        leanRight.normalizedTime = tempPos.x;
        }else{
            // For any gameState other than 0, both lean poses are reset to 0.
            leanLeft.normalizedTime = 0;
        leanRight.normalizedTime = 0;
        
        }
        
        
        
        
        
        // Checked last, so BACK wins over any RIDING requested earlier in the same frame. Clearing
        // gameStarted lets the start condition above bring RIDING back once forwardSteer is
        // positive again.
        if(forwardSteer < 0){
            animation.CrossFade("BACK");
            gameStarted=false;
        }
    }

    /// <summary>
    /// The forward tilt builds while accelValue is positive and relaxes otherwise, by 0.51*60 per
    /// second, about 0.51 per frame at 60 fps, and stays between 0 and maxForwardTilt (2).
    /// </summary>
    public virtual  void  LateUpdate (){
        if(accelValue>0){
        // At 60 fps the tilt goes from 0 to the cap in four frames: 0.51 times 4 is 2.04, clamped
        // to 2.
        forwardTilt+=tiltRate * Time.deltaTime*60;
                if (forwardTilt >  maxForwardTilt)
                    forwardTilt = maxForwardTilt;
        }else{
        forwardTilt-=tiltRate * Time.deltaTime*60;
                if (forwardTilt <  0)
                    forwardTilt = 0;
        }
        
        // Only the x angle is replaced, in degrees and negated, so a full tilt pitches the model 2
        // degrees. y and z are kept as they are.
        transform.localEulerAngles = new Vector3(-forwardTilt,
                                                    transform.localEulerAngles.y,
                                                    transform.localEulerAngles.z);
    }

    /// <summary>
    /// Same lean setup as AnimationController.Start. leanLeft and leanRight have to be assigned
    /// before this is called.
    /// </summary>
    public virtual  void  leanEnabled (){
        leanLeft.layer = 10;
        leanRight.layer = 10;
        leanLeft.blendMode = AnimationBlendMode.Additive; // set left anim to blend additively on top of currently playing anim
        leanRight.blendMode = AnimationBlendMode.Additive;
        leanLeft.wrapMode = WrapMode.ClampForever;
        leanRight.wrapMode = WrapMode.ClampForever;
        leanRight.enabled = true;
        leanLeft.enabled = true;
        leanRight.weight = 1;
        leanLeft.weight = 1;
    }

    public virtual void  Main (){
    }
}

[System.Serializable]
public class ConstantStrings : MonoBehaviour
{
    /// <summary>
    /// Static default text, readable from anywhere without an instance.
    /// </summary>
    public static  string SelectArea = "Select Area ";
    public static  string crashed = "Crashed ";
    public static  string ParkedSuccessfully = "Parked Successfully ";
    public static  string youLoose = "You Loose try again ";
    public static  string TimeUp = "TimeUp ";
    public static  string LevelCompleted = "Level Completed ";
    public static  string Area = "Area ";
    public static  string Level = "Level ";
    public static  string TiltControl =" Tilt Control ";
    public static  string TouchControl = " Touch Control ";
    public static  string selectLevel = " Select Level ";
    public static  string HelpText_1 = "Hold To Accelerate the Vehicle";
    public static  string HelpText_2 = "Tilt Your Device To Steer Left And Right";
    public static  string HelpText_3 = "Change Gare to Move Forward Or Reverse";
    public static  string HelpText_4 = "Touch Controls Help";
    public static  string HelpText_5 = "Hold For Rear View";
    public static  string HelpText_6 = "Hold To Apply Brakes";
    public static  string HelpText_7 = "Touch button to steer left and right";
    public static  string Pause_String = "G a m e  P a u s e d";
    public static  string GameOver = "G a m e    O v e r";
    public static  string selectLanguage = "Select  Language";
    public static  string BestTime = "Best Time ";
    public static  string TimeTaken = "Time Taken ";
    public static  string Loading_Text = "Loading...";
    public static  string WINNER = "Winner";
    public static  string LOOSER = "-YOU LOSE-";
    public static  string FIRST_PLACE = "1st Place";
    public static  string SECOND_PLACE = "2nd Place";
    public static  string THIRD_PLACE = "3rd Place";
    public static  string TRY_NEXT_TIME = "Try Again You can do it !";
    public static  string RETRY = "Retry";
    public static  string RESUME = "Continue";
    public static  string RESTART = "Restart";
    public static  string NEXT_LEVEL = "Next Level";
    public static  string MAIN_MENU = "Main Screen";
    public static  string PAUSED = "Paused";
    public static  string SPEED = "Speed";
    public static  string KM_HR = "km/hr";
    public static  string POSITION = "Pos";
    public static  string LAP = "Lap";
    public static string TOUCH_TO_START = "Touch To Start";
    public static string LEVEL_LOCKED = "Level Locked!";
    public static string COMPLETE_PREVIOUS = "Complete previous levels to\n unlock this level.";
    public static string STAGE_UNREVEALED = "Stage Unrevealed!";
    public static string UNLOCK_PREVIOUS = "Complete previous levels to unlock \nthis level.";
    public static string TIME_TAKEN = "Time Taken";
    public static string BEST_TIME = "Best Time";
    public static string PREVIOUS_BEST_TIME = "Previous Best Time";
    public static string LAP_COUNT = "Lap Count";
    public static string WRONG_WAY = "Wrong Way";
    public static string LOADING = "Loading";
    public static string CRASH_COUNT = "Crash Count";
    public static string OVERTAKE_COUNT = "Overtake Count";
    public static string ENEMIES_CRASHED = "Enemies Crashed";
    public static string NUMBER_ONE_DURATION = "Number One Duration";
    public static string SKID_DURATION = "Skid Duration";
    public static string SEC="Sec";
    public static string TOTAL_STATISTICS = "Total Statistics";
    
    /// <summary>
    /// The index matches what setSystemLanguage writes to Constant_Init.SelectLanguage: 0 English,
    /// 1 French, 2 German, 3 Dansk, 4 Dutch, 5 Italian, 6 Spanish, 7 Portuguese. Any other value
    /// calls nothing and leaves the strings unchanged.
    /// </summary>
    public static  void  setLanguageStrings (int lang){
            if(lang ==0)
                
            {
                    
                    Constant_Strings_English strings= new Constant_Strings_English();

                    
                    strings.setLangStrings();
            }else if(lang ==1){
                
                
                Constant_Strings_French strings= new Constant_Strings_French();

                    
                    strings.setLangStrings();
            }else if(lang ==2){
                
                Constant_Strings_German strings= new Constant_Strings_German();

                    
                    strings.setLangStrings();
            }else if(lang ==3){
                
                Constant_Strings_Dansk strings= new Constant_Strings_Dansk();

                    
                    strings.setLangStrings();
            }else if(lang ==4){
                
                Constant_Strings_Dutch strings= new Constant_Strings_Dutch();

                    
                    strings.setLangStrings();
            }else if(lang ==5){
                
                Constant_Strings_Italian strings= new Constant_Strings_Italian();

                    
                    strings.setLangStrings();
            }else if(lang ==6){
                
                Constant_Strings_Spanish strings= new Constant_Strings_Spanish();

                    
                    strings.setLangStrings();
            }else if(lang ==7){
                
                Constant_Strings_Portuguese strings= new Constant_Strings_Portuguese();

                    
                    strings.setLangStrings();
            }
    }
	    
    public static  void  setSystemLanguage (){
           // Reads the saved code, with "default" when none is stored. The comparisons are exact
           // and case-sensitive, so "fr-FR" or "FR" match no branch.
           var str = PlayerPrefs.GetString("language","default");
            // "en" and every code not listed leave Constant_Init.SelectLanguage unchanged. This
            // method only records the index; it does not call setLanguageStrings.
            if(str == "en")
                return;
            else if(str=="fr" || str=="fr-fr"  || str=="fr-ca" || str=="fr-ch" || str=="fr-lu" || str=="fr-be"  ){
                Constant_Init.SelectLanguage = 1;}
            else if(str=="de" || str=="de-de" || str=="de-at"|| str=="de-li" ||str=="de-lu"||str=="de-ch" ){
                Constant_Init.SelectLanguage = 2;}
                    else if(str=="da" ){
                        Constant_Init.SelectLanguage = 3;}

                else if(str=="nl"|| str=="nl-nl"|| str=="nl-be"){
                    Constant_Init.SelectLanguage = 4;}

                else if(str=="it"|| str=="it-it" || str=="it-ch"){
                    Constant_Init.SelectLanguage = 5;}
                else if(str =="es"||str == "es-es"){
                    Constant_Init.SelectLanguage = 6;}
                else if(str== "pt" || str =="pt-pt" || str =="pt-br"){
                    Constant_Init.SelectLanguage = 7;}
    }
    
    public virtual void  Main (){
    }
}

[System.Serializable]
public class Constant_Init : MonoBehaviour
{
    /// <summary>
    /// Static, shared race state that the classes above read directly.
    /// </summary>
    public static  int lapCount = 1;
    public static  int noOfLaps = 1;
    public static  int playerPosition = 5;
    public static  int noOfCars = 5;
    /// <summary>
    /// Fixed at four entries.
    /// </summary>
    public static  float[] cPlayerDistanceCrossed = new float[4];
    public static  float playerDistanceCrossed;
    /// <summary>
    /// Starts at -1. In this file, state 0 is the one in which riding can start and tilt leaning
    /// applies; every other state runs the drifting cameras and resets the lean.
    /// </summary>
    public static  int gameState = -1;
    public static  float inputxacceleration = 1;
    public static  bool gamePaused;
    public static  float TotalTrackLength;
    public static  int selectedLang;
    public static  float inputYacceleration;
    public static  int selectedColor = 3;
    public static  int positiontrackerlength = 300;
    public static  bool IsTouchControls;
    public static  int playerCarSpeed;
    public static  int selectedCharacter;
    public static  int noOfLevels = 8;
    
    public static  int maxNoOfLapCount = 6;
    public static  int SoundOffOn;
    /// <summary>
    /// Index written by ConstantStrings.setSystemLanguage, 0 to 7, with the same mapping that
    /// setLanguageStrings uses.
    /// </summary>
    public static  int SelectLanguage;
    public static  int accelerationSign = -1;
    public static  int LevelSelection = 1;
  
    
    
    
    public virtual void  Main (){
    }
}
