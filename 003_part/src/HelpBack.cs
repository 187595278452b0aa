using UnityEngine;
using System;

[Serializable]
public class HelpBack : MonoBehaviour
{

	/// <summary>
	/// This field is never assigned in the code shown, so OnMouseUp sets the texture to whatever it
	/// holds.
	/// </summary>
	private Texture2D textureNormal;
	public Texture2D textureGlow;

 	public void OnMouseDown()
	{
		guiTexture.texture = textureGlow;
	}
	
	public void OnMouseUp()
	{
		guiTexture.texture = textureNormal;
		// The texture swap only shows for a moment, because FirstScene is loaded right after it.
		Application.LoadLevel("FirstScene");
	}

}
