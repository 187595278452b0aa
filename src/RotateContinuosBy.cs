/*
 * Spins the object each frame by rotationAmount degrees per axis per 60 fps frame, scaled by
 * deltaTime.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateContinuosBy : MonoBehaviour
{

	public Vector3 rotationAmount;

	public void Update(){
		transform.Rotate(rotationAmount.x * Time.deltaTime * 60, rotationAmount.y * Time.deltaTime * 60, rotationAmount.z * Time.deltaTime * 60);
		
	}
}
