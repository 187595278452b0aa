using UnityEngine;

public class CarSelfRighting : MonoBehaviour {

	// if the car is more than 90' from upright, it is upside down.
	// So that is pretty easy to test: just see if world Y is more
	// than 90'.

	float lastOkTime;
	[SerializeField] float waitTime = 3.0f;
	[SerializeField] float velocityThreshold = 1.0f;

	void    Update ()
	{
		// upside down = up direction is in -ve Y (-90') or has negative X (turned upside
		// down?)
		if(
			transform.up.y > 0.0f
			|| rigidbody.velocity.magnitude > velocityThreshold
		)
		{
			// car is not upside down (or has just been flipped upright).
			// so record when it was last okay
			lastOkTime = Time.time;
		}

		// Rights only after waitTime seconds continuously upside down and slower than
		// velocityThreshold; any upright or fast frame restarts the wait.
		if(Time.time > lastOkTime + waitTime)
		{
			// bad flip!
			RightCar ();
		}
	}

	void    RightCar()
	{	
		// start by lifting the car a bit.
		transform.position += Vector3.up;
		// Keeps the heading but clears roll and pitch, so up points to world up.
		transform.rotation = Quaternion.LookRotation (transform.forward);
	}
}
