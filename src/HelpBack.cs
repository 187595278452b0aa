using UnityEngine;
using System;

[Serializable]
public class HelpBack : MonoBehaviour
{

	public Texture2D textureNormal;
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
