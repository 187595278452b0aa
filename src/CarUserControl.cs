using System.Collections;
using UnityEngine;

/// <summary>
/// The player's driver: holding the screen accelerates and letting go brakes; the device's tilt
/// steers. It hands the same input to the rider (AnimationPlaying), keeps the speed and the
/// distance driven for the HUD and the ranking, and counts the laps at the finish line.
/// </summary>
[RequireComponent(typeof(CarController))]
public class CarUserControl : MonoBehaviour
{
	public AnimationPlaying rider;
	/// <summary>Set past half a lap; the finish line counts a lap only then.</summary>
	public bool halfWay;
	/// <summary>Braking faster than this share of the top speed makes the car skid.</summary>
	public float skidShare = 0.5f;

	CarController car;
	float lapStart;

	void Start()
	{
		car = GetComponent<CarController>();
	}

	void FixedUpdate()
	{
		bool racing = Constant_Init.gameState == 0;
		bool held = racing && Input.GetButton("Fire1");
		float steer = racing ? Input.acceleration.x : 0;
		float accel = !racing ? 0 : held ? 1 : -1;

		rider.inputSteer = steer;
		rider.forwardSteer = accel;
		rider.ride = racing;
		AnimationPlaying.accelValue = held ? 1 : 0;
		AnimationPlaying.isButtonPressed = held;

		bool skidding = racing && !held && car.CurrentSpeed > car.topSpeed * skidShare && !car.got_hit;
		car.Move(steer, accel);
		Constant_Init.playerCarSpeed = (int)(car.CurrentSpeed * 3.6f);
		if (!racing)
			return;
		Constant_Init.playerDistanceCrossed += car.CurrentSpeed * Time.deltaTime;
		if (skidding)
		{
			Monitor.skidTime += Time.deltaTime;
			Monitor.currentSkidSecondsCount = (int)(Monitor.skidTime * 1000);
		}
		float lap = Monitor.delegateObject.plrDistances[Constant_Init.LevelSelection - 1];
		if (Constant_Init.playerDistanceCrossed - lapStart > lap / 2)
			halfWay = true;
	}

	/// <summary>
	/// At the finish line, past half a lap: the next lap, or after the chosen laps the race's end,
	/// won (gameState 1) in the first three, else lost (2).
	/// </summary>
	public IEnumerator ReachedFinishedPoint()
	{
		if (!halfWay || Constant_Init.gameState != 0)
			yield break;
		halfWay = false;
		lapStart = Constant_Init.playerDistanceCrossed;
		if (Constant_Init.lapCount < Monitor.lapCount)
		{
			Constant_Init.lapCount++;
			yield break;
		}
		Constant_Init.gameState = Constant_Init.playerPosition <= 3 ? 1 : 2;
	}
}
