/*
 * Shrinks a legacy GUITexture button while the mouse is over it and restores it on exit. Start
 * records the original inset size and a shrink of ConstantPercentage percent, which OnMouseEnter
 * subtracts and OnMouseExit undoes by writing the saved size back.
 */
using System;
using UnityEngine;

[Serializable]
public class ZoomingGUIButtons : MonoBehaviour
{

	Texture2D normalTexture;

	float ConstantPercentage;
	int height;
	int width;

	int ActualHeight;
	int ActualWidth;

	public ZoomingGUIButtons()
	{
		this.ConstantPercentage = 4;
	}

	public void Start()
	{
		this.ActualHeight = (int) guiTexture.pixelInset.height;
		this.ActualWidth = (int) guiTexture.pixelInset.width;

		// With the default 4 percent, a 200 wide, 100 high inset shrinks by 8 and 4 pixels to 192
		// by 96.
		this.height = (int) (guiTexture.pixelInset.height * ConstantPercentage/100);
		this.width = (int) (guiTexture.pixelInset.width * ConstantPercentage/100);
	}

	public void OnMouseEnter()
	{
		Rect heightInset = guiTexture.pixelInset;
		heightInset.height = guiTexture.pixelInset.height - height;
		guiTexture.pixelInset = heightInset;
		Rect widthInset = guiTexture.pixelInset;
		widthInset.width = guiTexture.pixelInset.width - width;
		guiTexture.pixelInset = widthInset;
	}

	public void OnMouseExit()
	{
		Rect heightInset = guiTexture.pixelInset;
		heightInset.height = ActualHeight;
		guiTexture.pixelInset = heightInset;
		Rect widthInset = guiTexture.pixelInset;
		widthInset.width = ActualWidth;
		guiTexture.pixelInset = widthInset;
	}
}
