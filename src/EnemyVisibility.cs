/*
 * Sets the spawner's spawn flag while this object is off screen and clears it once it is seen
 * again.
 */
using UnityEngine;

public class EnemyVisibility : MonoBehaviour {
	
	public SpawnEnemyBike spawnEnemyScript;

	void    Start ()
	{
		
	}

	void OnBecameInvisible()
	{
		spawnEnemyScript.spawn = true;
	}

	void OnBecameVisible()
	{
		spawnEnemyScript.spawn = false;
	}

	void    Update ()
	{
		
	}
}
