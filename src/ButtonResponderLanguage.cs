/*
 * Language picker buttons. A numbered button makes its number the language index, saves it under
 * "SelectedLang", reloads the strings and moves the shared glow marker onto itself. Button 100
 * applies the saved language, or the system language if none is saved, on start, shows that
 * language's texture, and on click loads the "Language" scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ButtonResponderLanguage : ButtonListener
{
    public int buttonNumber;
    public Transform GlowButton;
    public Text textComponent;
    public Texture[] textures;

    public override void OnAwake()
    {
    }

    public override void OnStart()
    {
        // Moves the highlight to whichever language button matches the saved choice, or with none
        // saved the language in use.
        if (PlayerPrefs.GetInt("SelectedLang", Constant_Init.SelectLanguage) == buttonNumber)
        {
            GlowButton.position = transform.position;
            textComponent.text = ConstantStrings.selectLanguage;
        }

        if (buttonNumber == 100)
        {
            // -1 is the default returned when nothing has been saved yet.
            int lang = PlayerPrefs.GetInt("SelectedLang", -1);
            if (lang == -1)
                ConstantStrings.setSystemLanguage();
            else
                Constant_Init.SelectLanguage = lang;
            ConstantStrings.setLanguageStrings(Constant_Init.SelectLanguage);
            // textures is indexed by language, so it needs an entry for every index that
            // SelectLanguage can hold.
            rawImageComponent.texture = textures[Constant_Init.SelectLanguage];
            // Giving the up, clicked and exit states the same texture keeps button 100 showing its
            // language image in every state.
            buttonUp = rawImageComponent.texture;
            buttonClicked = buttonUp;
            buttonExit = buttonUp;
            // These arrays are built from strings that setLanguageStrings has just set, so this
            // line has to come after that call.
            ConstantScript.Texts = new string[]{ " " + ConstantStrings.LevelCompleted, " " + ConstantStrings.TimeUp, " " + ConstantStrings.GameOver, " " + ConstantStrings.Pause_String};
            ConstantScript.TextsA = new string[]{ " " + ConstantStrings.crashed, " " + ConstantStrings.ParkedSuccessfully};
        }
    }

    public override void OnButtonClicked()
    {
        respondToButtonClick();
    }

    public override void respondToButtonClick()
    {

        if (buttonNumber != 100)
        {
            GlowButton.position = transform.position;
            Constant_Init.SelectLanguage = buttonNumber;
            ConstantStrings.setLanguageStrings(Constant_Init.SelectLanguage);
            PlayerPrefs.SetInt("SelectedLang", Constant_Init.SelectLanguage);
            textComponent.text = ConstantStrings.selectLanguage;
        }

        if (buttonNumber == 100)
            Application.LoadLevel("Language");
        MusicPlayingScript.@delegate.playButtonEffect();
    }

    public override void OnUpdate()
    {
        // Every language button is disabled while any alert is open.
        if (Monitor.alertStatus != 0)
            isEnabled = false;
        else
            isEnabled = true;
    }
}
