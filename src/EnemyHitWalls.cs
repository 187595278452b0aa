/*
 * When the enemy car first hits something tagged killer or SideWalls in game state 0, it is marked
 * hit: its animation object is switched off, CarController gets got_hit, an explosion spawns one
 * unit above it, and the blast material copies the car material.
 */
using UnityEngine;

public class EnemyHitWalls : MonoBehaviour
{
	public bool enemy_gotHit = false;
	private CarController carControllerScript;
	public Transform exp;
	public AnimationController animControllerScript;

    public Transform Car;
	public Material blast;
	public Material tyre;
	public Material body;
	public Material[] enemyMat;
	private TextureChanging materialTaker; // componentScript


	void   Start ()
	{
		enemyMat = Car.renderer.materials;
		carControllerScript =  gameObject.GetComponent<CarController>(); 
		materialTaker = gameObject.GetComponent<TextureChanging>();
	}

	void     OnCollisionEnter (Collision hit)
	{
		if(hit.gameObject.tag =="killer" || hit.gameObject.tag =="SideWalls")
		{
			// Only wall hits during state 0 count, once until the car respawns. Later hits do nothing.
			if(Constant_Init.gameState == 0 && !enemy_gotHit) // START
			{
				animControllerScript.gameObject.SetActive(false);
				animControllerScript.animation.enabled = false;

				enemy_gotHit = true;
				carControllerScript.got_hit = true;

				Instantiate( exp , transform.position + new Vector3(0, 1, 0), Quaternion.identity);
				materialTaker.mainBlastMaterial.CopyPropertiesFromMaterial(materialTaker.carMaterial);

				// Crashes that happen off screen don't add to Monitor.currentEnemiesCrashCount.
				if(Car.renderer.isVisible)
					++Monitor.currentEnemiesCrashCount;
			}
		}
	}
}
