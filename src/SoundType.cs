using UnityEngine;

/// <summary>
/// The sound a light obstacle makes when the player's car knocks it: a blast or metal.
/// </summary>
public class SoundType : MonoBehaviour
{
	public enum SoundEffectType { blast, metal }

	public SoundEffectType soundEffectType;
}
