/*
 * Fills the help screen's title, accelerator, brake and extra help labels once at start from
 * ConstantStrings, so they follow whichever language was selected before this scene loaded.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class HelpControlsButtonScript1 : MonoBehaviour
{
	
	[NonSerialized]
	public static Boolean touchControlFlag;
	public Text HelpTitle_GUIText;
	public Text Help4_GUIText;
	public Text accleraterGuiText;
	public Text BrakeGuiText;
	public Transform parent;
	
	// Use this for initialization
	public void Start ()
	{
		accleraterGuiText.text = ConstantStrings.HelpText_1;
		BrakeGuiText.text = ConstantStrings.HelpText_2;
		HelpTitle_GUIText.text = ConstantStrings.HelpText_5;
		Help4_GUIText.text = ConstantStrings.HelpText_6;
	}
}
