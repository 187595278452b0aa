/*
 * An on/off toggle for music (button 1) and effects (button 2). It shows its state by swapping the
 * raw image's texture with heldTexture, and keeps the state in PlayerPrefs and Monitor as 1 for on
 * and 2 for off.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ButtonToggle : ButtonListener
{
    public int buttonNumber;
    public bool isOn;
    private Texture tempTexture;

    public ButtonToggle()
    {
        isOn = true;
    }

    public override void OnStart()
    {
        // Clears every state texture from ButtonListener, leaving the current texture and
        // heldTexture as the two images swapped below.
        buttonEnter = null;
        buttonDown = null;
        buttonHold = null;
        buttonClicked = null;
        buttonUp = null;
        buttonExit = null;

        switch (buttonNumber)
        {
            case 1:
                // A key that was never saved reads 0, which fails the == 1 test, so a first run
                // starts off.
                isOn = PlayerPrefs.GetInt("music") == 1;
                break;
            case 2:
                isOn = PlayerPrefs.GetInt("effects") == 1;
                break;
        }

        // The swap is only done when the toggle is off, so the inspector texture must be the "on"
        // image and heldTexture the "off" image.
        if (!isOn)
        {
            tempTexture = rawImageComponent.texture;
            rawImageComponent.texture = heldTexture;
            heldTexture = tempTexture;
        }
    }

    public override void OnButtonClicked()
    {
        respondToButtonClick();
    }

    public override void respondToButtonClick()
    {
        // Each click swaps the images and flips isOn together, keeping the picture in step with
        // the stored value.
        tempTexture = rawImageComponent.texture;
        rawImageComponent.texture = heldTexture;
        heldTexture = tempTexture;
        isOn = !isOn;

        switch (buttonNumber)
        {
            case 1:
                if (isOn)
                {
                    PlayerPrefs.SetInt("music", 1);
                    Monitor.isMusicOn = 1;
                }
                else
                {
                    PlayerPrefs.SetInt("music", 2);
                    Monitor.isMusicOn = 2;
                }
                break;
            case 2:
                if (isOn)
                {
                    PlayerPrefs.SetInt("effects", 1);
                    Monitor.isEffectsOn = 1;
                }
                else
                {
                    PlayerPrefs.SetInt("effects", 2);
                    Monitor.isEffectsOn = 2;
                }
                break;
        }
    }

    public override void OnUpdate()
    {
        // Disabled while any alert is open.
        if (Monitor.alertStatus != 0)
            isEnabled = false;
        else
            isEnabled = true;
    }
}
