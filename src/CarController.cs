using UnityEngine;

/// <summary>
/// Drives a car (the player's or an opponent's): Move pushes its Rigidbody along its forward up to
/// topSpeed and turns it by the steer; gear and revs follow from the speed. A hit car stops driving.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
public class CarController : MonoBehaviour
{
	public float topSpeed = 30f;
	public float acceleration = 8f;
	public float brake = 12f;
	public float drag = 2f;
	public float steerAngle = 40f;
	public int NumGears = 5;
	public bool got_hit;

	public float CurrentSpeed { get; private set; }
	public int GearNum { get; private set; }
	public float RevsFactor { get; private set; }
	public float AccelInput { get; private set; }

	public void Move(float steer, float accel)
	{
		Rigidbody body = GetComponent<Rigidbody>();
		// A hit car stops driving, and so does one on its roof, whose wheels have nothing to push on.
		if (got_hit || body.isKinematic || transform.up.y <= 0)
		{
			AccelInput = 0;
			CurrentSpeed = 0;
			body.velocity = Vector3.zero;
			return;
		}
		AccelInput = Mathf.Clamp(accel, -1, 1);
		float speed = CurrentSpeed;
		if (AccelInput > 0)
			speed += AccelInput * acceleration * Time.deltaTime;
		else if (AccelInput < 0)
			speed += AccelInput * brake * Time.deltaTime;
		else
			speed -= drag * Time.deltaTime;
		CurrentSpeed = Mathf.Clamp(speed, 0, topSpeed);
		transform.Rotate(0, Mathf.Clamp(steer, -1, 1) * steerAngle * Time.deltaTime * CurrentSpeed / topSpeed, 0);
		body.velocity = transform.forward * CurrentSpeed;

		// Each gear spans an equal part of the speed range; the revs climb through it.
		float share = CurrentSpeed / topSpeed * NumGears;
		GearNum = Mathf.Min((int)share, NumGears - 1);
		RevsFactor = Mathf.Clamp01(share - GearNum);
	}
}
