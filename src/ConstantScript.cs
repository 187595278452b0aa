/// <summary>
/// Display strings built from the chosen language's texts when the menu starts.
/// </summary>
public static class ConstantScript
{
	public static string[] Texts;
	public static string[] TextsA;
}
