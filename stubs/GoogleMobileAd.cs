// Stand-in for the GoogleMobileAd plugin (an ad service): loads always succeed and raise their
// events; a shown ad is reported to the host's screen, then raises its opened / closed events as if
// the player watched it to the end.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum GADBannerSize { BANNER, SMART_BANNER }

public class GoogleMobileAdBanner
{
    public int id;
    public TextAnchor anchor;
    public GADBannerSize size;
}

public static class GoogleMobileAd
{
    static int nextBanner = 1;
    public static readonly List<GoogleMobileAdBanner> Banners = new List<GoogleMobileAdBanner>();

    public static event Action OnInterstitialLoaded, OnInterstitialFailedLoading, OnInterstitialClosed;
    public static event Action OnRewardedVideoLoaded, OnRewardedVideoAdClosed, OnRewardedVideoStarted, OnRewardedVideoAdOpened;
    public static event Action<int> OnRewardedVideoAdFailedToLoad;
    public static event Action<string, int> OnRewarded;

    public static bool IsInited { get; private set; }
    public static bool IsInterstitialReady { get; private set; }
    public static bool IsRewardedVideoReady { get; private set; }

    public static void Init() => IsInited = true;
    public static void AddTestDevices(string[] ids) { }

    public static GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
    {
        var banner = new GoogleMobileAdBanner { id = nextBanner++, anchor = anchor, size = size };
        Banners.Add(banner);
        Engine.Report("ad banner shown at " + anchor);
        return banner;
    }

    public static void DestroyBanner(int id)
    {
        if (Banners.RemoveAll(b => b.id == id) > 0) Engine.Report("ad banner removed");
    }

    public static void LoadInterstitialAd()
    {
        IsInterstitialReady = true;
        OnInterstitialLoaded?.Invoke();
    }

    public static void ShowInterstitialAd()
    {
        if (!IsInterstitialReady) return;
        IsInterstitialReady = false;
        Engine.Report("ad interstitial shown");
        OnInterstitialClosed?.Invoke();
    }

    public static void LoadRewardedVideo()
    {
        IsRewardedVideoReady = true;
        OnRewardedVideoLoaded?.Invoke();
    }

    public static void ShowRewardedVideo()
    {
        if (!IsRewardedVideoReady) return;
        IsRewardedVideoReady = false;
        Engine.Report("ad rewarded video shown");
        OnRewardedVideoAdOpened?.Invoke();
        OnRewardedVideoStarted?.Invoke();
        OnRewarded?.Invoke("reward", 1);
        OnRewardedVideoAdClosed?.Invoke();
    }
}
