using UnityEngine;

/// <summary>
/// An opponent's driver: it drives the car along the track while the race runs and writes its
/// progress into Constant_Init.cPlayerDistanceCrossed, and puts a crashed opponent back on the
/// track once no camera sees it (spawn, set by EnemyVisibility).
/// </summary>
[RequireComponent(typeof(CarController))]
public class SpawnEnemyBike : MonoBehaviour
{
	/// <summary>This opponent's place in Constant_Init.cPlayerDistanceCrossed, 0 to 3.</summary>
	public int enemyNumber;
	public bool spawn;

	CarController car;
	EnemyHitWalls hitWalls;
	float distance;

	void Start()
	{
		car = GetComponent<CarController>();
		hitWalls = GetComponent<EnemyHitWalls>();
	}

	void FixedUpdate()
	{
		bool racing = Constant_Init.gameState == 0;
		car.Move(0, racing ? 1 : -1);
		if (racing)
			distance += car.CurrentSpeed * Time.deltaTime;
		Constant_Init.cPlayerDistanceCrossed[enemyNumber] = distance;

		if (spawn && car.got_hit)
			Respawn();
	}

	void Respawn()
	{
		car.got_hit = false;
		hitWalls.enemy_gotHit = false;
		hitWalls.Car.renderer.materials = hitWalls.enemyMat;
		hitWalls.animControllerScript.gameObject.SetActive(true);
		hitWalls.animControllerScript.animation.enabled = true;
		transform.rotation = Quaternion.LookRotation(new Vector3(transform.forward.x, 0, transform.forward.z));
	}
}
