/*
 * Restores the saved language, or calls ConstantStrings.setSystemLanguage when none is saved, then
 * loads that language's strings and flag texture. Start runs after Awake, so the shared message
 * arrays it builds already use the selected language. Clicking opens the Language scene.
 */
using System;
using UnityEngine;

[Serializable]
public class FirstScreenLanguageButton : MonoBehaviour
{

	public Texture2D[] LanguageTexture;
	
    public void Awake()
    {
		// The default of -1 means "SelectedLang" has never been saved.
		int LanguageID=PlayerPrefs.GetInt("SelectedLang",-1);
		if(LanguageID==-1)
	        ConstantStrings.setSystemLanguage();
		 else  
			Constant_Init.SelectLanguage = LanguageID;		
				
		ConstantStrings.setLanguageStrings(Constant_Init.SelectLanguage);
      	
		guiTexture.texture = LanguageTexture[Constant_Init.SelectLanguage];
	}
	
	public void Start () {
		ConstantScript.Texts=new String[]{" "+ConstantStrings.LevelCompleted," "+ConstantStrings.TimeUp," "+ConstantStrings.GameOver," "+ConstantStrings.Pause_String};
		ConstantScript.TextsA=new String[]{" "+ConstantStrings.crashed," "+ConstantStrings.ParkedSuccessfully};
	}
	  public void OnMouseUp()
	 {
		Application.LoadLevel("Language");
	 }
	 
	public void OnMouseDown()
	{
		
	}
}
