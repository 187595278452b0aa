using UnityEngine;

/// <summary>
/// On a light obstacle the player's car knocked loose: it is removed a little later. playerHit is
/// 1 when the car pushed it itself.
/// </summary>
public class DestroyItem : MonoBehaviour
{
	public int playerHit;
	public float lifeTime = 2f;

	void Start()
	{
		Destroy(gameObject, lifeTime);
	}
}
