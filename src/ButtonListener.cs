/*
 * Turns touch or mouse input into press, hold, click and release callbacks for the rectangle its
 * RectTransform covers, and subclasses override the empty hooks. Each frame Update calls OnUpdate,
 * builds the hit rect and runs a per-platform block that works out isInRect and fires any down,
 * enter, up or click events. A shared block then turns isInRect changes into the start or end of a
 * hold, shrinking the button to 0.8 of its scale while held and easing it back afterwards.
 * Textures and tint change per state when matching textures or a held colour are set. The static
 * isSomeoneSelected is shared by every instance, so a press that began on any button lets a finger
 * moving onto this one take it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

[Serializable]
public class ButtonListener : MonoBehaviour {

	/// <summary>
	/// When false, the shrink on hold and the scale tweens on release are skipped.
	/// </summary>
	public bool scaleOnHold = true;
	[NonSerialized]
	public static int globalHeldStatus;
	/// <summary>
	/// Becomes the enter, down and hold texture; leave it null to keep the RawImage texture in
	/// those states.
	/// </summary>
	public Texture heldTexture;
	/// <summary>
	/// Tint applied to an Image while held; an alpha of 0 turns off both the tint and the colour
	/// reset on exit.
	/// </summary>
	public Color heldColor;
	protected Color normalColor;
	protected Image imageComponent;
	protected bool isEnabled;
	float ConstantPercentage = 5.5f;
	float ActualHeight,ActualWidth;
	float ActualX,ActualY;
	Vector3 PositionBackUp,ActualScale;
	protected RectTransform rectTransform;
	protected RawImage rawImageComponent;
	/// <summary>
	/// A null entry leaves the texture unchanged in that state; up, clicked and exit all reuse the
	/// RawImage's starting texture.
	/// </summary>
	protected Texture buttonEnter,buttonDown,buttonHold,buttonClicked,buttonUp,buttonExit;
	/// <summary>
	/// isSelected means held this frame. wasSelected stays set until release, so OnButtonUp fires
	/// even after the finger slides off; selectedFinger is the touch that took the button, whose end
	/// alone fires it. isInRect is this frame's hit result.
	/// </summary>
	int heldStatus,isInRect,isSelected,wasSelected,selectedFinger;
	/// <summary>
	/// Set when a press lands on any button, and cleared when no touches remain or the mouse button
	/// is released; Moved and Stationary touches count as inside only while it is 1.
	/// </summary>
	[NonSerialized]
	public static int isSomeoneSelected;
	/// <summary>
	/// 1 while the mouse button is down; it lets the mouse path notice a drag back onto the button.
	/// </summary>
	int mouseStatus;


	public virtual void Awake ()
	{
		OnAwake();
	}

	public virtual void Start ()
	{

		rawImageComponent = GetComponent<RawImage>();
		imageComponent = GetComponent<Image>();
		isEnabled = true;

		if(imageComponent != null)
			normalColor = imageComponent.color;
		if(rawImageComponent != null)
			if(rawImageComponent.texture!=null){
				buttonUp = rawImageComponent.texture;
				buttonClicked = buttonUp;
				buttonExit = buttonUp;
			}
		if(heldTexture != null){
			buttonEnter = heldTexture;
			buttonDown = heldTexture;
			buttonHold = heldTexture;
		}
		
		heldStatus = 0;
		globalHeldStatus = 0;
		isSelected = 0;
		// Every instance's Start resets these statics, so a button that starts during a press
		// clears the shared selection.
		isSomeoneSelected = 0;
		mouseStatus = 0;
		
		rectTransform = (RectTransform)transform;
		
		ActualScale = rectTransform.localScale;
		// Hit size is measured once, in world units; later size or scale changes are not picked
		// up, though the rect follows the position.
		ActualWidth = rectTransform.sizeDelta.x*rectTransform.lossyScale.x;
		ActualHeight = rectTransform.sizeDelta.y*rectTransform.lossyScale.y;
		ActualX = rectTransform.position.x;
		ActualY = rectTransform.position.y;

		OnStart();
	}

	public virtual void Update ()
	{
		OnUpdate();
		// OnUpdate still runs while disabled; only the input handling stops.
		if (!isEnabled)
			return;
		// The rect is centred on the transform's world position, so it matches the drawn area only
		// for a centred pivot.
		Rect arect = new Rect(rectTransform.position.x-ActualWidth/2, rectTransform.position.y-ActualHeight/2, ActualWidth, ActualHeight);
		Vector2 position = new Vector2(0,0);

		isInRect = 0;
		// The iPhone, Android and WP8 cases handle touches identically; every other platform, the
		// editor included, uses the mouse.
		switch(Application.platform){
		case RuntimePlatform.IPhonePlayer:
		{
			if( Input.touchCount > 0){
				for(int i=0; i< Input.touchCount; i++){
					Touch currTouch = Input.GetTouch(i);
					position = currTouch.position;
					// A touch that begins inside presses the button; the hold itself starts in the
					// shared block below, in the same frame, after OnButtonDown.
					if(currTouch.phase == TouchPhase.Began){
						if(arect.Contains(position)){
							isInRect = 1;
							isSomeoneSelected = 1;
							selectedFinger = currTouch.fingerId;
							OnButtonDown();
							if(buttonDown != null)
								rawImageComponent.texture = buttonDown;
						}
					}
					if(currTouch.phase == TouchPhase.Stationary){
						if(arect.Contains(position) && isSomeoneSelected==1){
							isInRect = 1;
						}
					}
					// A finger sliding in takes over the button while some press is active, and
					// OnButtonEnter fires on every frame it moves inside, not just once.
					if(currTouch.phase == TouchPhase.Moved){
						if(arect.Contains(position) && isSomeoneSelected==1){
							isInRect = 1;
							selectedFinger = currTouch.fingerId;
							OnButtonEnter();
							if(buttonEnter != null)
								rawImageComponent.texture = buttonEnter;
						}
					}
					// OnButtonUp runs before OnButtonClicked. A click needs the finger inside and
					// the hold still active, and clearing isSelected here keeps the shared block
					// from also firing OnButtonExit; a release outside leaves isSelected at 1, so
					// that block ends the hold with OnButtonExit instead.
					if(currTouch.phase == TouchPhase.Ended){
						if(wasSelected==1 && currTouch.fingerId==selectedFinger){
							OnButtonUp();
							wasSelected = 0;
							if(buttonUp != null)
								rawImageComponent.texture = buttonUp;
						}
						if(arect.Contains(position) && isSelected==1){
							isSelected = 0;
							if(scaleOnHold){
								iTween.Stop(gameObject);
								iTween.ScaleTo(gameObject, iTween.Hash("scale", ActualScale, 
									"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
							}
							OnButtonClicked();
							if(imageComponent != null)
								imageComponent.color = normalColor;
							if(buttonClicked != null)
								rawImageComponent.texture = buttonClicked;
						}
					}
					// A cancelled touch is handled the same way as an ended one, so it can also
					// click.
					if(currTouch.phase == TouchPhase.Canceled){
						if(wasSelected==1 && currTouch.fingerId==selectedFinger){
							OnButtonUp();
							wasSelected = 0;
							if(buttonUp != null)
								rawImageComponent.texture = buttonUp;
						}
						if(arect.Contains(position) && isSelected==1){
							isSelected = 0;
							if(scaleOnHold){
								iTween.Stop(gameObject);
								iTween.ScaleTo(gameObject, iTween.Hash("scale", ActualScale, 
									"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
							}
							OnButtonClicked();
							if(imageComponent != null)
								imageComponent.color = normalColor;
							if(buttonClicked != null)
								rawImageComponent.texture = buttonClicked;
						}
					}
				}
			} else 
				isSomeoneSelected = 0;
			break;
		}
		case RuntimePlatform.Android:
		{
			if( Input.touchCount > 0){
				for(int i=0; i< Input.touchCount; i++){
					Touch currTouch = Input.GetTouch(i);
					position = currTouch.position;
					if(currTouch.phase == TouchPhase.Began){
						if(arect.Contains(position)){
							isInRect = 1;
							isSomeoneSelected = 1;
							selectedFinger = currTouch.fingerId;
							OnButtonDown();
							if(buttonDown != null)
								rawImageComponent.texture = buttonDown;
						}
					}
					if(currTouch.phase == TouchPhase.Stationary){
						if(arect.Contains(position) && isSomeoneSelected==1){
							isInRect = 1;
						}
					}
					if(currTouch.phase == TouchPhase.Moved){
						if(arect.Contains(position) && isSomeoneSelected==1){
							isInRect = 1;
							selectedFinger = currTouch.fingerId;
							OnButtonEnter();
							if(buttonEnter != null)
								rawImageComponent.texture = buttonEnter;
						}
					}
					if(currTouch.phase == TouchPhase.Ended){
						if(wasSelected==1 && currTouch.fingerId==selectedFinger){
							OnButtonUp();
							wasSelected = 0;
							if(buttonUp != null)
								rawImageComponent.texture = buttonUp;
						}
						if(arect.Contains(position) && isSelected==1){
							isSelected = 0;
							if(scaleOnHold){
								iTween.Stop(gameObject);
								iTween.ScaleTo(gameObject, iTween.Hash("scale", ActualScale, 
									"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
							}
							OnButtonClicked();
							if(imageComponent != null)
								imageComponent.color = normalColor;
							if(buttonClicked != null)
								rawImageComponent.texture = buttonClicked;
						}
					}
					if(currTouch.phase == TouchPhase.Canceled){
						if(wasSelected==1 && currTouch.fingerId==selectedFinger){
							OnButtonUp();
							wasSelected = 0;
							if(buttonUp != null)
								rawImageComponent.texture = buttonUp;
						}
						if(arect.Contains(position) && isSelected==1){
							isSelected = 0;
							if(scaleOnHold){
								iTween.Stop(gameObject);
								iTween.ScaleTo(gameObject, iTween.Hash("scale", ActualScale, 
									"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
							}
							OnButtonClicked();
							if(imageComponent != null)
								imageComponent.color = normalColor;
							if(buttonClicked != null)
								rawImageComponent.texture = buttonClicked;
						}
					}
				}
			} else 
				isSomeoneSelected = 0;
			break;
		}
		case RuntimePlatform.WP8Player:
		{
			if( Input.touchCount > 0){
				for(int i=0; i< Input.touchCount; i++){
					Touch currTouch = Input.GetTouch(i);
					position = currTouch.position;
					if(currTouch.phase == TouchPhase.Began){
						if(arect.Contains(position)){
							isInRect = 1;
							isSomeoneSelected = 1;
							selectedFinger = currTouch.fingerId;
							OnButtonDown();
							if(buttonDown != null)
								rawImageComponent.texture = buttonDown;
						}
					}
					if(currTouch.phase == TouchPhase.Stationary){
						if(arect.Contains(position) && isSomeoneSelected==1){
							isInRect = 1;
						}
					}
					if(currTouch.phase == TouchPhase.Moved){
						if(arect.Contains(position) && isSomeoneSelected==1){
							isInRect = 1;
							selectedFinger = currTouch.fingerId;
							OnButtonEnter();
							if(buttonEnter != null)
								rawImageComponent.texture = buttonEnter;
						}
					}
					if(currTouch.phase == TouchPhase.Ended){
						if(wasSelected==1 && currTouch.fingerId==selectedFinger){
							OnButtonUp();
							wasSelected = 0;
							if(buttonUp != null)
								rawImageComponent.texture = buttonUp;
						}
						if(arect.Contains(position) && isSelected==1){
							isSelected = 0;
							if(scaleOnHold){
								iTween.Stop(gameObject);
								iTween.ScaleTo(gameObject, iTween.Hash("scale", ActualScale, 
									"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
							}
							OnButtonClicked();
							if(imageComponent != null)
								imageComponent.color = normalColor;
							if(buttonClicked != null)
								rawImageComponent.texture = buttonClicked;
						}
					}
					if(currTouch.phase == TouchPhase.Canceled){
						if(wasSelected==1 && currTouch.fingerId==selectedFinger){
							OnButtonUp();
							wasSelected = 0;
							if(buttonUp != null)
								rawImageComponent.texture = buttonUp;
						}
						if(arect.Contains(position) && isSelected==1){
							isSelected = 0;
							if(scaleOnHold){
								iTween.Stop(gameObject);
								iTween.ScaleTo(gameObject, iTween.Hash("scale", ActualScale, 
									"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
							}
							OnButtonClicked();
							if(imageComponent != null)
								imageComponent.color = normalColor;
							if(buttonClicked != null)
								rawImageComponent.texture = buttonClicked;
						}
					}
				}
			} else 
				isSomeoneSelected = 0;
			break;
		}
		default:
		{
			position = Input.mousePosition;
			// Keeps the hold through frames with no button event; the drag check below clears it
			// once the pointer leaves.
			if(isSelected == 1)
				isInRect = 1;
			// The press itself needs no active selection, but only a press inside sets
			// isSomeoneSelected.
			if(Input.GetButtonDown("Fire1")){
				mouseStatus = 1;
				if(arect.Contains(position)){
					isInRect = 1;
					isSomeoneSelected = 1;
					OnButtonDown();
					if(buttonDown != null)
						rawImageComponent.texture = buttonDown;
				}
			}
			// On release, isInRect is cleared before the shared block: a release off the button
			// ends the hold with OnButtonExit, and a click, which clears isSelected, does not.
			if(Input.GetButtonUp("Fire1")){
				mouseStatus = 0;
				isInRect = 0;
				if(wasSelected==1){
					OnButtonUp();
					wasSelected = 0;
					if(buttonUp != null)
						rawImageComponent.texture = buttonUp;
				}
				if(arect.Contains(position) && isSelected==1){
					isSelected = 0;
					if(scaleOnHold){
						iTween.Stop(gameObject);
						iTween.ScaleTo(gameObject, iTween.Hash("scale", ActualScale, 
							"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
					}
					OnButtonClicked();
					if(imageComponent != null)
						imageComponent.color = normalColor;
					if(buttonClicked != null)
						rawImageComponent.texture = buttonClicked;
				}
				isSomeoneSelected = 0;
			}
			
			// While dragging, re-entering fires OnButtonEnter once, since on the next frame the
			// hold is active and isInRect is already 1 before this check.
			if(mouseStatus==1 && isSomeoneSelected==1){
				if(arect.Contains(position)){
					if(isInRect == 0){
						isInRect = 1;
						OnButtonEnter();
						if(buttonEnter != null)
							rawImageComponent.texture = buttonEnter;
					}
				}
				if(!arect.Contains(position) && isInRect==1){
					isInRect=0;
				}
			}
			break;
		}
		}

		// If the button itself has moved more than 2 units since the hold began, for example while
		// its panel slides, the hold is dropped and OnButtonExit fires.
		if(wasSelected==1 && Vector3.Distance(PositionBackUp,rectTransform.position)>2)
			isInRect = 0;

		if(isInRect==1){
			// Start of a hold: wasSelected stays 1 through release so OnButtonUp can fire, and the
			// position is saved for the movement check above.
			if(isSelected==0){
				isSelected=1;
				wasSelected=1;
				PositionBackUp = rectTransform.position;
				if(scaleOnHold){
					iTween.Stop(gameObject);
					iTween.ScaleTo(gameObject, iTween.Hash("scale", ActualScale*0.8f, 
						"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
				}
			}
		} else {
			if(isSelected==1){
				isSelected=0;
				if(scaleOnHold){
					iTween.Stop(gameObject);
					iTween.ScaleTo(gameObject, iTween.Hash("scale", ActualScale, 
						"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
				}
				OnButtonExit();
				// The colour is reset here only when tinting is in use; a click resets it in the
				// input blocks whether or not it is.
				if(imageComponent != null && heldColor.a!=0)
					imageComponent.color = normalColor;
				if(buttonExit != null)
					rawImageComponent.texture = buttonExit;
			}
		}

		// OnButtonHold, the hold texture and the tint are applied again every frame while held,
		// including the frame the press began.
		if(isSelected==1){
			OnButtonHold();
			if(buttonHold != null)
				rawImageComponent.texture = buttonHold;
			if(imageComponent != null && heldColor.a!=0)
				imageComponent.color = heldColor;
		}
	}

	/// <summary>
	/// Hooks for subclasses; each base version does nothing.
	/// </summary>
	public virtual void OnAwake ()
	{
	}

	public virtual void OnStart ()
	{
	}

	public virtual void OnUpdate ()
	{
	}

	public virtual void OnButtonEnter ()
	{
	}

	public virtual void OnButtonDown ()
	{
	}

	public virtual void OnButtonHold ()
	{
	}

	public virtual void OnButtonClicked ()
	{
	}

	public virtual void OnButtonUp ()
	{
	}

	public virtual void OnButtonExit ()
	{
	}

	public virtual void respondToButtonClick ()
	{
	}

	public virtual void DeactiveAlert ()
	{
	}

	public virtual void ButtonNum ()
	{
	}

	/// <summary>
	/// Empty coroutine that ends at once.
	/// </summary>
	public virtual IEnumerator ButtonPressed ()
	{
		yield break;
	}

}
