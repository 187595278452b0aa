/*
 * Plus (1) and minus (-1) buttons change the shared Monitor.lapCount, save it under "lapCount" and
 * refresh the label. Each frame OnUpdate disables the minus at 1 and the plus at totalLaps, and
 * dims the disabled one to about one-fifth opacity.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ButtonResponderLaps : ButtonListener
{
    public int buttonNumber;
    public int totalLaps;
    public Text lapCountText;

    public override void OnStart()
    {
        lapCountText.text = ConstantStrings.LAP_COUNT + ": " + Monitor.lapCount;
    }

    public override void OnButtonClicked()
    {
        respondToButtonClick();
    }

    public override void respondToButtonClick()
    {
        // Clicks are not clamped here; limits come only from OnUpdate disabling the buttons. With
        // totalLaps 5 and lapCount 5 the plus button is off, while minus still lowers it to 4.
        if (buttonNumber == 1)
            Monitor.lapCount++;
        if (buttonNumber == -1)
            Monitor.lapCount--;

        PlayerPrefs.SetInt("lapCount", Monitor.lapCount);
        lapCountText.text = ConstantStrings.LAP_COUNT + ": " + Monitor.lapCount;
    }

    public override void OnUpdate()
    {

        if (buttonNumber == -1)
        {
            if (Monitor.lapCount == 1)
            {
                isEnabled = false;
                // Only alpha changes, so the button keeps its tint while faded.
                rawImageComponent.color = new Color(rawImageComponent.color.r, rawImageComponent.color.g, rawImageComponent.color.b, 0.19607843f);
            }
            else
            {
                isEnabled = true;
                rawImageComponent.color = new Color(rawImageComponent.color.r, rawImageComponent.color.g, rawImageComponent.color.b, 1f);
            }
        }

        if (buttonNumber == 1)
        {
            if (Monitor.lapCount == totalLaps)
            {
                isEnabled = false;
                rawImageComponent.color = new Color(rawImageComponent.color.r, rawImageComponent.color.g, rawImageComponent.color.b, 0.19607843f);
            }
            else
            {
                isEnabled = true;
                rawImageComponent.color = new Color(rawImageComponent.color.r, rawImageComponent.color.g, rawImageComponent.color.b, 1f);
            }
        }
    }
}
