/*
 * Each button's MyNumber is the language ID it selects. At start, the glow overlay moves onto the
 * button for the current language. A click moves the glow, switches and saves the language under
 * "SelectedLang", and refreshes the heading.
 */
using System;
using UnityEngine;
  
[Serializable]
public class LanguageSceneButtonGlow : MonoBehaviour
{

	public GUITexture GlowButton; //change texture of the Button to glow effect
	public Int32 MyNumber = 1;
	public GUIText SelectLangText;
	
	// Use this for initialization
	public void Start ()
    {
		SelectLangText.text = ConstantStrings.selectLanguage;
		if(Constant_Init.SelectLanguage == MyNumber){
			Rect glowInset = GlowButton.pixelInset;
			glowInset.x = this.guiTexture.pixelInset.x;
			glowInset.y = this.guiTexture.pixelInset.y;
			GlowButton.pixelInset = glowInset;
		}
	}
	
	public void OnMouseUp ()
	{
		// Only the glow's x and y are copied, so it keeps its own width and height.
		Rect glowInset = GlowButton.pixelInset;
		glowInset.x = this.guiTexture.pixelInset.x;
		glowInset.y = this.guiTexture.pixelInset.y;
		GlowButton.pixelInset = glowInset;
		Constant_Init.SelectLanguage = MyNumber;
		ConstantStrings.setLanguageStrings(Constant_Init.SelectLanguage);
		PlayerPrefs.SetInt("SelectedLang",Constant_Init.SelectLanguage);		
		// This is re-read after setLanguageStrings, so the heading switches to the new language
		// right away.
		SelectLangText.text = ConstantStrings.selectLanguage;
	}
	
	public void OnMouseDown()
	{
	}
	

}
