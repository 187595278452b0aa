/// <summary>
/// The game's own settings for the cross-promotion banner (AppPromoButton).
/// </summary>
public static class AppPromoTransform
{
	/// <summary>When set, AppPromoButton clears every saved PlayerPrefs key at its start.</summary>
	public static bool DeletePrefsStatic = false;
	/// <summary>The PlayerPrefs key of the purchase that turns the banner off: remove ads.</summary>
	public static string isInAppPurchased = "AdsRemoved";
	public static bool isAppAndroid = true;
	/// <summary>This game's app ID.</summary>
	public static string AppIDStatic = "com.example.bikeracing";
}
