/*
 * Drives one UI Text from the number field: fixed captions for 1, 2 and 1000, Monitor's response
 * heading and description for 101 and 102, and race counters for 3 to 7. Update rewrites the text
 * only when the shown string differs, and for counters that change also calls checkOnScreen. For
 * counters the parent panel starts half a screen width right of its laid-out spot and slides in
 * when checkOnScreen allows. moveOut, chained as the slide-in's completion callback, slides it
 * back after a one-second delay.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[Serializable]
public class AkTextUpdater : MonoBehaviour {

	[NonSerialized]
	public static int countInst;
	[NonSerialized]
	public static int countAfterRes;
	/// <summary>
	/// Selects the display mode; a value matched by none of the checks leaves the text as set in
	/// the scene.
	/// </summary>
	public int number;
	Text textComponent;
	int flag,fadeFlag;
	Vector3 ActualScale;
	Vector3 ActualPosition;
	RectTransform rt;
	/// <summary>
	/// Set to 1 when a slide-in starts and back to 0 when moveOut runs; it stops checkOnScreen from
	/// restarting a slide-in that is already under way.
	/// </summary>
	int isOnScreen;


	public virtual void OnRespawn ()
	{
		moveOut();	
	}

	public virtual void Start ()
	{
		textComponent = GetComponent<Text>();
		ActualScale = transform.localScale;
		rt = transform.parent.GetComponent<RectTransform>();
		// Position of the parent panel, not of this Text; both slide targets are measured from it.
		ActualPosition = rt.localPosition;
		fadeFlag = -1;
		if(number>=3 && number<=7){
			isOnScreen = 0;	
			rt.localPosition = new Vector3(ActualPosition.x+Screen.width/2f,ActualPosition.y,ActualPosition.z);
		}
		if(number==1000)
			textComponent.text = "Select it";
	}

	public virtual void Update ()
	{
		if(number==1){
			if(textComponent.text != (""+ConstantStrings.WRONG_WAY))
				textComponent.text = ""+ConstantStrings.WRONG_WAY;
		}
		if(number==2)
			if(textComponent.text != (""+ConstantStrings.LOADING+"..."))
				textComponent.text = ""+ConstantStrings.LOADING+"...";
		if(number==3 && textComponent.text != (""+Monitor.currentOvertakesCount)){
			textComponent.text = ""+Monitor.currentOvertakesCount;
			checkOnScreen();
		}
		if(number==4 && textComponent.text != (""+Monitor.currentEnemiesCrashCount)){
			textComponent.text = ""+Monitor.currentEnemiesCrashCount;
			checkOnScreen();
		}
		// Splits the count by 1000 with no padding: 12345 gives "12:345 " and 1005 gives "1:5 ".
		if(number==5 && textComponent.text != ((Monitor.currentNumberOneSecondsCount/1000)+":"+
			(Monitor.currentNumberOneSecondsCount%1000)+" ")){
			textComponent.text = ((Monitor.currentNumberOneSecondsCount/1000)+":"+
				(Monitor.currentNumberOneSecondsCount%1000)+" ");
			checkOnScreen();
		}
		if(number==6 && textComponent.text != ((Monitor.currentSkidSecondsCount/1000)+":"+
			(Monitor.currentSkidSecondsCount%1000)+" ")){
			textComponent.text = ((Monitor.currentSkidSecondsCount/1000)+":"+
				(Monitor.currentSkidSecondsCount%1000)+" ");
			// A count reset to zero updates the text without sliding the panel in.
			if(Monitor.currentSkidSecondsCount != 0)
				checkOnScreen();
		}
		if(number==7 && textComponent.text != ""+Monitor.currentCrashCount){
			textComponent.text = ""+Monitor.currentCrashCount;
			checkOnScreen();
		}
		if(number==101 && textComponent.text != ""+Monitor.responseHeading)
			textComponent.text = ""+Monitor.responseHeading;
		if(number==102 && textComponent.text != ""+Monitor.responseDescription)
			textComponent.text = ""+Monitor.responseDescription;
	}

	public virtual void checkOnScreen ()
	{
		if(isOnScreen == 0)
			if(Monitor.gameStatus == 3 || (number==7 && Monitor.currentCrashCount!=0)){//the first fadeout
				iTween.Stop(transform.parent.gameObject);
				iTween.MoveTo(rt.gameObject, iTween.Hash("x", ActualPosition.x,
					"time",0.7f,"easetype",iTween.EaseType.easeInSine,"oncomplete","moveOut","oncompletetarget",gameObject,"isLocal",true));
				isOnScreen = 1;
			}
	}

	public virtual void moveOut ()
	{
		// OnEnable runs before Start on first activation, while rt is still null, so the guard
		// skips the slide then.
		if(rt != null){
			iTween.Stop(transform.parent.gameObject);
			iTween.MoveTo(rt.gameObject, iTween.Hash("x", ActualPosition.x+Screen.width/2f,"delay",1,
				"time",0.7f,"easetype",iTween.EaseType.easeOutSine,
				"isLocal",true));
			isOnScreen = 0;
		}
	}

	public virtual void moveOutAfterRespawn ()
	{
		moveOut();
	}

	public virtual void scaleEffect (float scl )
	{
		// Pulses to ActualScale times scl over 0.1 s, then scaleActual eases back; with scl 1.2
		// the text briefly grows by a fifth.
		iTween.ScaleTo(gameObject, iTween.Hash("scale", ActualScale*scl,
			"time",0.1f,"easetype",iTween.EaseType.easeInSine,"oncomplete","scaleActual","oncompletetarget",gameObject));
	}

	public virtual void scaleActual ()
	{
		iTween.Stop(gameObject);
		iTween.ScaleTo(gameObject, iTween.Hash("scale", ActualScale, 
			"time",0.1f,"easetype",iTween.EaseType.easeOutBack));
	}

	public virtual void OnEnable ()
	{
		if(number>=3 && number<=7){
			moveOut();
		}
	}

	public virtual string stringIn00xxxFormat (int n )
	{
		// Left-pads with zeros to six digits: 42 gives "000042", and values of 100000 or more are
		// returned unchanged.
		if(n/10!=0){
			if(n/100!=0){
				if(n/1000!=0){
					if(n/10000!=0){
						if(n/100000!=0){
							return ""+n;
						} else {return "0"+n;}
					} else {return "00"+n;}
				} else {return "000"+n;}
			} else {return "0000"+n;}
		} else {return "00000"+n;}
	}

	public virtual void OnDestroy ()
	{
	}

}
