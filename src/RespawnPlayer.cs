using UnityEngine;

/// <summary>
/// Puts the player's car back on the track after a crash it continued from (respawn): where it
/// crashed, upright, with its own materials, driving again, the rider riding.
/// </summary>
public class RespawnPlayer : MonoBehaviour
{
	/// <summary>The car's body, whose renderer shows the crash.</summary>
	public Transform Car;
	public Material blast;
	/// <summary>The materials HitWalls gives the car when it crashes: its own with the blast first.</summary>
	public Material[] myMat;
	public bool respawn;
	public AnimationPlaying rider;

	Material[] ownMat;

	void Start()
	{
		ownMat = Car.renderer.materials;
		myMat = (Material[])ownMat.Clone();
		myMat[0] = blast;
	}

	void Update()
	{
		if (!respawn)
			return;
		respawn = false;
		Car.renderer.materials = (Material[])ownMat.Clone();
		transform.rotation = Quaternion.LookRotation(new Vector3(transform.forward.x, 0, transform.forward.z));
		Rigidbody body = GetComponent<Rigidbody>();
		body.isKinematic = false;
		body.velocity = Vector3.zero;
		HitWalls hitWalls = GetComponent<HitWalls>();
		hitWalls.got_hit = false;
		hitWalls.crashed = false;
		GetComponent<CarController>().got_hit = false;
		rider.gameObject.SetActive(true);
		rider.animation.enabled = true;
		rider.animation.CrossFade("RIDING");
	}
}
