using UnityEngine;

/// <summary>
/// The race's ground effect, hidden until the intro cameras are done (AnimationPlaying shows it).
/// </summary>
public class PlaneEffect : MonoBehaviour
{
	public static PlaneEffect instance;

	void Awake()
	{
		instance = this;
		GetComponent<Renderer>().enabled = false;
	}
}
