/// <summary>
/// Marks that the player's car was hit this race.
/// </summary>
public static class dummy
{
	public static bool playerGotHit;
}
