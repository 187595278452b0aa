using System;
using UnityEngine;
using Platform;

/// <summary>
/// The game's bridge to the platform: ads (through the events LocalAdManager subscribes to), the
/// "remove ads" purchase, and the leaderboards. Kept in Essential, where its Update takes a purchase
/// request to the store and brings the answer back.
/// </summary>
public class JCBridge : MonoBehaviour
{
	public enum RewardVideoStatus { None, LoadSuccessfull, SuccessfullyOwned, LoadFailed }

	public const string REMOVE_ADS_PRODUCT = "remove_ads";

	public static string IS_ADS_REMOVED = "AdsRemoved";
	public static int isAdsRemovedVal;
	public static RewardVideoStatus rewardVideoStatus;

	/// <summary>1 while a purchase is asked for; the answer is 1 bought, -1 not, 0 none yet.</summary>
	public static int inAppRequest, inAppResponse;

	public static event Action OnLaunchAdInterstitial, OnLaunchRewardVideoAd, OnRemoveAds;

	public static void LaunchAdInterstitial()
	{
		if (OnLaunchAdInterstitial != null)
			OnLaunchAdInterstitial();
	}

	public static void LaunchRewardVideoAd()
	{
		rewardVideoStatus = RewardVideoStatus.None;
		if (OnLaunchRewardVideoAd != null)
			OnLaunchRewardVideoAd();
	}

	public static void RestorePurchases()
	{
		if (Array.IndexOf(Store.Restore(), REMOVE_ADS_PRODUCT) >= 0)
			AdsRemoved();
	}

	public static void LaunchLeaderboards()
	{
		Leaderboards.Show();
	}

	public static void SubmitScore(int board, int score)
	{
		Leaderboards.Submit(board, score);
	}

	static void AdsRemoved()
	{
		isAdsRemovedVal = 1;
		PlayerPrefs.SetInt(IS_ADS_REMOVED, 1);
		if (OnRemoveAds != null)
			OnRemoveAds();
	}

	void Update()
	{
		if (inAppRequest == 1)
		{
			inAppRequest = 0;
			bool bought = Store.Purchase(REMOVE_ADS_PRODUCT);
			if (bought)
				AdsRemoved();
			inAppResponse = bought ? 1 : -1;
		}
	}
}
