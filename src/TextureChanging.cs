using UnityEngine;

/// <summary>
/// A car's materials: its own, and the blast material that HitWalls and EnemyHitWalls give the
/// car's colours to when it crashes.
/// </summary>
public class TextureChanging : MonoBehaviour
{
	public Material mainBlastMaterial;
	public Material carMaterial;
}
