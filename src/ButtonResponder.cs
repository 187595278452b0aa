/*
 * A UI button whose role is picked by its inspector-set buttonNumber, which each handler switches
 * on. Responses work through shared static state: Monitor.alertStatus enables or disables buttons
 * every frame, Monitor.gameStatus and Time.timeScale track pausing, and Application.LoadLevel
 * changes scene. The ad-removal purchase is split across calls: a click on button 11 posts
 * JCBridge.inAppRequest, and the same button polls JCBridge.inAppResponse in OnUpdate, shows the
 * result and clears it. Every click ends with the button sound, whatever the number.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class ButtonResponder : ButtonListener
{
    /// <summary>
    /// Selects the role; a number with no case in respondToButtonClick still plays the click sound,
    /// and OnUpdate disables any number other than 100 while an alert is open.
    /// </summary>
    public int buttonNumber;
    private bool prevStatus;

    public override void OnStart()
    {
        switch (buttonNumber)
        {
            // Button 11 hides itself once the "AdsRemoved" flag holds 1, which OnUpdate writes
            // after a successful purchase, so the offer does not return in later sessions.
            case 11:
                if (PlayerPrefs.GetInt("AdsRemoved") == 1)
                    transform.gameObject.SetActive(false);
                break;
        }

        // Each instance clears alertStatus on start, so buttons in a freshly loaded scene begin
        // enabled even though cases 1 to 3 set it to 1 just before loading.
        Monitor.alertStatus = 0;
    }

    public override void OnButtonHold()
    {
        switch (buttonNumber)
        {
            // backCam stays true only while button 4 is held; OnButtonExit and a click (case 4
            // below) both set it false again, so releasing or dragging off ends it.
            case 4:
                Monitor.backCam = true;
                break;
        }
    }

    public override void OnButtonExit()
    {
        switch (buttonNumber)
        {
            case 4:
                Monitor.backCam = false;
                break;
        }
    }

    public override void OnButtonClicked()
    {
        respondToButtonClick();
    }

    public override void respondToButtonClick()
    {
        switch (buttonNumber)
        {
            // Cases 1 to 3 set alertStatus 1 first, which makes OnUpdate disable other buttons
            // while loading, then reset gameStatus to 0 before switching scene.
            case 1:
                Monitor.alertStatus = 1;
                Monitor.delegateObject.activateLoading();
                Monitor.gameStatus = 0;
                Application.LoadLevel("AreaScene");
                break;
            case 2:
                Monitor.alertStatus = 1;
                Monitor.delegateObject.activateLoading();
                Monitor.gameStatus = 0;
                Application.LoadLevel("HelpScene");
                break;
            case 3:
                Monitor.alertStatus = 1;
                Monitor.delegateObject.activateLoading();
                Monitor.gameStatus = 0;
                // Time.timeScale is global and survives a scene load, so leaving a paused game
                // must restore it to 1 here.
                Time.timeScale = 1;
                Application.LoadLevel("FirstScene");
                break;
            case 4:
                Monitor.backCam = false;
                break;
            case 5:
                // Only gameStatus 3 passes this test. Pausing sets gameStatus 10 and time to
                // 0.001; case 6 undoes both by setting gameStatus 3 and time 1.
                if (Monitor.gameStatus == 3 && Monitor.gameStatus != 100)
                {
                    // The delegate object is switched off around the interstitial launch and then
                    // switched back on.
                    Monitor.delegateObject.gameObject.SetActive(false);
                    JCBridge.LaunchAdInterstitial();
                    Monitor.delegateObject.gameObject.SetActive(true);
                    Monitor.gameStatus = 10;
                    Time.timeScale = 0.001f;
                }
                break;
            case 6:
                Time.timeScale = 1;
                Monitor.gameStatus = 3;
                break;
            case 7:
                // Cases 7 and 8 reset the time scale before reloading the current scene or loading
                // the area scene, so neither starts slowed.
                Time.timeScale = 1;
                Application.LoadLevel(Application.loadedLevelName);
                break;
            case 8:
                Time.timeScale = 1;
                Application.LoadLevel("AreaScene");
                break;
            case 9:
                // The per-language branches differ only in how many tabs follow each label, so
                // padding for one language is changed in its own branch only. With crashCount 3 in
                // language 0, the first line is CRASH_COUNT + "\t\t\t\t:\t3". A language outside 0
                // to 7 leaves the heading and text as they were, but alertStatus is still set to
                // 2.
                switch(Constant_Init.SelectLanguage)
                {
                    case 0:
                        Monitor.responseHeading = ConstantStrings.TOTAL_STATISTICS;
                        Monitor.responseDescription = ConstantStrings.CRASH_COUNT+ "\t\t\t\t:\t" + PlayerPrefs.GetInt("crashCount") + "\n" + ConstantStrings.OVERTAKE_COUNT + "\t\t\t:\t" + PlayerPrefs.GetInt("overtakeCount") + "\n" + ConstantStrings.ENEMIES_CRASHED + "\t\t\t:\t" + PlayerPrefs.GetInt("crashOtherCarsCount") + "\n" + ConstantStrings.NUMBER_ONE_DURATION + "\t:\t" + PlayerPrefs.GetInt("numberOneSecondsCount") + " " +ConstantStrings.SEC + "\n" + ConstantStrings.SKID_DURATION +"\t\t\t\t:\t" + PlayerPrefs.GetInt("skidSecondsCount") + " " +ConstantStrings.SEC;
                        break;
                    case 1:
                        Monitor.responseHeading = ConstantStrings.TOTAL_STATISTICS;
                        Monitor.responseDescription = ConstantStrings.CRASH_COUNT + "\t\t:\t" + PlayerPrefs.GetInt("crashCount") + "\n" + ConstantStrings.OVERTAKE_COUNT + "\t\t:\t" + PlayerPrefs.GetInt("overtakeCount") + "\n" + ConstantStrings.ENEMIES_CRASHED + "\t\t\t:\t" + PlayerPrefs.GetInt("crashOtherCarsCount") + "\n" + ConstantStrings.NUMBER_ONE_DURATION + "\t\t\t:\t" + PlayerPrefs.GetInt("numberOneSecondsCount") + " " +ConstantStrings.SEC + "\n" + ConstantStrings.SKID_DURATION +"\t\t:\t" + PlayerPrefs.GetInt("skidSecondsCount") + " " +ConstantStrings.SEC;
                        break;
                    case 2:
                        Monitor.responseHeading = ConstantStrings.TOTAL_STATISTICS;
                        Monitor.responseDescription = ConstantStrings.CRASH_COUNT + "\t\t\t\t:\t" + PlayerPrefs.GetInt("crashCount") + "\n" + ConstantStrings.OVERTAKE_COUNT + "\t\t\t:\t" + PlayerPrefs.GetInt("overtakeCount") + "\n" + ConstantStrings.ENEMIES_CRASHED + "\t\t:\t" + PlayerPrefs.GetInt("crashOtherCarsCount") + "\n" + ConstantStrings.NUMBER_ONE_DURATION + "\t\t:\t" + PlayerPrefs.GetInt("numberOneSecondsCount") + " " +ConstantStrings.SEC + "\n" + ConstantStrings.SKID_DURATION +"\t\t\t\t:\t" + PlayerPrefs.GetInt("skidSecondsCount") + " " +ConstantStrings.SEC;
                        break;
                    case 3:
                        Monitor.responseHeading = ConstantStrings.TOTAL_STATISTICS;
                        Monitor.responseDescription = ConstantStrings.CRASH_COUNT + "\t\t\t\t:\t" + PlayerPrefs.GetInt("crashCount") + "\n" + ConstantStrings.OVERTAKE_COUNT + "\t\t\t\t:\t" + PlayerPrefs.GetInt("overtakeCount") + "\n" + ConstantStrings.ENEMIES_CRASHED + "\t\t\t:\t" + PlayerPrefs.GetInt("crashOtherCarsCount") + "\n" + ConstantStrings.NUMBER_ONE_DURATION + "\t\t:\t" + PlayerPrefs.GetInt("numberOneSecondsCount") + " " +ConstantStrings.SEC + "\n" + ConstantStrings.SKID_DURATION +"\t:\t" + PlayerPrefs.GetInt("skidSecondsCount") + " " +ConstantStrings.SEC;
                        break;
                    case 4:
                        Monitor.responseHeading = ConstantStrings.TOTAL_STATISTICS;
                        Monitor.responseDescription = ConstantStrings.CRASH_COUNT + "\t\t\t\t:\t" + PlayerPrefs.GetInt("crashCount") + "\n" + ConstantStrings.OVERTAKE_COUNT + "\t\t\t:\t" + PlayerPrefs.GetInt("overtakeCount") + "\n" + ConstantStrings.ENEMIES_CRASHED + "\t\t\t:\t" + PlayerPrefs.GetInt("crashOtherCarsCount") + "\n" + ConstantStrings.NUMBER_ONE_DURATION + "\t:\t" + PlayerPrefs.GetInt("numberOneSecondsCount") + " " +ConstantStrings.SEC + "\n" + ConstantStrings.SKID_DURATION +"\t\t\t\t:\t" + PlayerPrefs.GetInt("skidSecondsCount") + " " +ConstantStrings.SEC;
                        break;
                    case 5:
                        Monitor.responseHeading = ConstantStrings.TOTAL_STATISTICS;
                        Monitor.responseDescription = ConstantStrings.CRASH_COUNT + "\t\t\t\t:\t" + PlayerPrefs.GetInt("crashCount") + "\n" + ConstantStrings.OVERTAKE_COUNT + "\t\t\t:\t" + PlayerPrefs.GetInt("overtakeCount") + "\n" + ConstantStrings.ENEMIES_CRASHED + "\t\t\t:\t" + PlayerPrefs.GetInt("crashOtherCarsCount") + "\n" + ConstantStrings.NUMBER_ONE_DURATION + "\t:\t" + PlayerPrefs.GetInt("numberOneSecondsCount") + " " +ConstantStrings.SEC + "\n" + ConstantStrings.SKID_DURATION +"\t\t\t\t\t\t:\t" + PlayerPrefs.GetInt("skidSecondsCount") + " " +ConstantStrings.SEC;
                        break;
                    case 6:
                        Monitor.responseHeading = ConstantStrings.TOTAL_STATISTICS;
                        Monitor.responseDescription = ConstantStrings.CRASH_COUNT + "\t\t:\t" + PlayerPrefs.GetInt("crashCount") + "\n" + ConstantStrings.OVERTAKE_COUNT + "\t\t\t\t:\t" + PlayerPrefs.GetInt("overtakeCount") + "\n" + ConstantStrings.ENEMIES_CRASHED + "\t\t:\t" + PlayerPrefs.GetInt("crashOtherCarsCount") + "\n" + ConstantStrings.NUMBER_ONE_DURATION + "\t\t:\t" + PlayerPrefs.GetInt("numberOneSecondsCount") + " " +ConstantStrings.SEC + "\n" + ConstantStrings.SKID_DURATION +"\t:\t" + PlayerPrefs.GetInt("skidSecondsCount") + " " +ConstantStrings.SEC;
                        break;
                    case 7:
                        Monitor.responseHeading = ConstantStrings.TOTAL_STATISTICS;
                        Monitor.responseDescription = ConstantStrings.CRASH_COUNT + "\t:\t" + PlayerPrefs.GetInt("crashCount") + "\n" + ConstantStrings.OVERTAKE_COUNT + "\t:\t" + PlayerPrefs.GetInt("overtakeCount") + "\n" + ConstantStrings.ENEMIES_CRASHED + "\t\t\t\t:\t" + PlayerPrefs.GetInt("crashOtherCarsCount") + "\n" + ConstantStrings.NUMBER_ONE_DURATION + "\t\t:\t" + PlayerPrefs.GetInt("numberOneSecondsCount") + " " +ConstantStrings.SEC + "\n" + ConstantStrings.SKID_DURATION +"\t\t\t\t:\t" + PlayerPrefs.GetInt("skidSecondsCount") + " " +ConstantStrings.SEC;
                        break;
                }
                Monitor.alertStatus = 2;
                break;
            case 10:
                JCBridge.LaunchLeaderboards();
                break;
            case 11:
                // The request is raised here, and the result arrives later through
                // JCBridge.inAppResponse, which OnUpdate reads on this same button. alertStatus 1
                // keeps other buttons disabled in the meantime.
                JCBridge.inAppRequest = 1;
                Monitor.alertStatus = 1;
                break;
            case 12:
                JCBridge.RestorePurchases();
                break;
            case 100:
                // Button 100 is the only number OnUpdate keeps enabled while an alert is open, so
                // it is what clears alertStatus.
                Monitor.alertStatus = 0;
                break;
        }
        MusicPlayingScript.@delegate.playButtonEffect();
    }

    public override void DeactiveAlert()
    {
        Monitor.alertStatus = 0;
    }

    public override void ButtonNum()
    {
        // WaitForSeconds runs on scaled time, so with the pause scale of 0.001 the 0.1 s wait
        // lasts about 100 real seconds before alertStatus clears.
        StartCoroutine(ButtonPressed());
    }

    public override IEnumerator ButtonPressed()
    {
        yield return new WaitForSeconds(0.1f);
        Monitor.alertStatus = 0;
    }

    public override void OnUpdate()
    {
        // Worked out again every frame, so buttons re-enable as soon as anything sets alertStatus
        // back to 0.
        if (Monitor.alertStatus != 0 && buttonNumber != 100)
            isEnabled = false;
        else
            isEnabled = true;

        // Only button 11 takes purchase responses. A response of 1 stores "AdsRemoved" and hides
        // the button, and -1 reports failure; both open alert 4.
        if (buttonNumber == 11 && JCBridge.inAppResponse != 0)
        {
            switch (JCBridge.inAppResponse)
            {
                case 1:
                    transform.gameObject.SetActive(false);
                    PlayerPrefs.SetInt("AdsRemoved", 1);
                    Monitor.responseHeading = "Purchase Successful";
                    Monitor.responseDescription = "Ads removed successfully.";
                    Monitor.alertStatus = 4;
                    break;
                case -1:
                    Monitor.responseHeading = "Purchase Unsuccessful";
                    Monitor.responseDescription = "No money was removed from\nyour account.";
                    Monitor.alertStatus = 4;
                    break;
            }

            print ("inAppResponse: " + JCBridge.inAppResponse);
            // Clearing the response makes each result act once; any other nonzero value is only
            // logged and then cleared.
            JCBridge.inAppResponse = 0;
        }
    }
}
