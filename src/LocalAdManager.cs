/*
 * One persistent object that loads and shows banner, interstitial and reward video ads through
 * GoogleMobileAd and answers JCBridge requests. Awake reads the ads-removed flag, keeps only the
 * first instance and wires events; Update retries loads every 15 seconds, and the interstitial and
 * video flags stop duplicate load requests. Reward results reach JCBridge.rewardVideoStatus, which
 * closing the video turns into SuccessfullyOwned or LoadFailed.
 */
using UnityEngine;

public class LocalAdManager : MonoBehaviour
{
	public enum BannerPos
	{
		LowerCenter,
		LowerLeft,
        LowerRight,
        UpperCenter,
        UpperLeft,
        UpperRight,
        none
	}

	GoogleMobileAdBanner banner1;
     int isVideoActived = 0;
     float _time = 0;
	
	private int INVOKE_REWARD_AD_TIME;
	
	private int isInterstitialActived=0;
	private static LocalAdManager instance;
	public BannerPos bannerPos;

	
	void Awake()
    { 
		JCBridge.IS_ADS_REMOVED = "AdsRemoved";
		JCBridge.isAdsRemovedVal = PlayerPrefs.GetInt(JCBridge.IS_ADS_REMOVED);
		
		
		 
		// Runs before the duplicate check, so a copy also reaches Init.
		if (!GoogleMobileAd.IsInited) GoogleMobileAd.Init (); 
		
		// The cast to object makes this a plain reference check.
		if (JCBridge.isAdsRemovedVal != 0 && (object)banner1!=null) {
			DestroyBannerAd();
		}
		
		// The first instance survives scene loads; later copies destroy themselves and return
		// before subscribing, so handlers are wired once.
		if (instance == null)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			GameObject.Destroy(this.gameObject);
			return;
		}
		
		INVOKE_REWARD_AD_TIME = 15;
		// With ads removed only the reward video is set up, since it is offered by choice.
		if(JCBridge.isAdsRemovedVal == 0){
			CreateBannerAd();
			LoadInterstitialAd();
			
			SubscribeToRemoveAdsEvent();
			SubscribeToAdsEvents();
		}
		
		SubscribeToRewardAdsEvents ();
		LoadRewardVideoAd ();
    }  
	
	void Start()
	{

        if (GoogleMobileAd.IsInited)
        {
			GoogleMobileAd.AddTestDevices(new string[] {"TEST_DEVICE_ID_1", "TEST_DEVICE_ID_2", "TEST_DEVICE_ID_3","TEST_DEVICE_ID_4"});
        }
	}

	void Update()
	{
		// Every 15 seconds retries loads; each load method skips itself if an ad is loaded or a
		// request is pending.
		_time += Time.deltaTime;   
		if (_time > INVOKE_REWARD_AD_TIME) {
			_time = 0;     
			LoadRewardVideoAd ();  
     		if(JCBridge.isAdsRemovedVal == 0)
			{
				
				LoadInterstitialAd();
				CreateBannerAd();
			}
		}
	}

	#region Configure Ad    
	
	void SubscribeToAdsEvents()
	{
		GoogleMobileAd.OnInterstitialLoaded += OnInterstitialLoaded;
		GoogleMobileAd.OnInterstitialFailedLoading += OnInterstitialFailedLoading;
		GoogleMobileAd.OnInterstitialClosed += OnInterstitialClosed;
		JCBridge.OnLaunchAdInterstitial += ShowInterstitialAd;
	}
	
	void SubscribeToRemoveAdsEvent()
	{
		JCBridge.OnRemoveAds += DestroyBannerAd;
	}


	
	#endregion  
	#region Reward_Video_Ad
	void SubscribeToRewardAdsEvents()
	{
		

		GoogleMobileAd.OnRewardedVideoLoaded += OnRewardedVideoLoaded;
		GoogleMobileAd.OnRewarded += OnRewarded;
		GoogleMobileAd.OnRewardedVideoAdClosed += OnRewardedVideoAdClosed;
		GoogleMobileAd.OnRewardedVideoAdFailedToLoad += OnRewardedVideoAdFailedToLoad;
		GoogleMobileAd.OnRewardedVideoStarted += OnRewardedVideoStarted;
		GoogleMobileAd.OnRewardedVideoAdOpened+=OnRewardedVideoAdOpened;
		JCBridge.OnLaunchRewardVideoAd += ShowRewardVideoAd;

	}
	#endregion


	
	#region Banner_Ad 
	
	void CreateBannerAd()
	{
		// Creates at most one banner; BannerPos.none disables it, and unmatched values fall back
		// to UpperCenter.
		if (banner1 == null && bannerPos != BannerPos.none) {
						
			TextAnchor posi = TextAnchor.UpperCenter;
			switch (bannerPos) {
			case BannerPos.LowerCenter:
				posi = TextAnchor.LowerCenter;
				break;
			case BannerPos.LowerLeft:
				posi = TextAnchor.LowerLeft;
				break;
			case BannerPos.LowerRight:
				posi = TextAnchor.LowerRight;
				break;
			case BannerPos.UpperCenter:
				posi = TextAnchor.UpperCenter;
				break;
			case BannerPos.UpperLeft:
				posi = TextAnchor.UpperLeft;
				break;
			case BannerPos.UpperRight:
				posi = TextAnchor.UpperRight;
				break;
												
			}

		banner1 = GoogleMobileAd.CreateAdBanner (posi, GADBannerSize.BANNER);
				print("....banner1" + banner1);
			}
		
		
	}
	
	#endregion 
	#region InterstitialAds		
	void LoadInterstitialAd()
	{ 
		// Skips the request while one is loaded or marked active.
		if (isInterstitialActived == 0 && !GoogleMobileAd.IsInterstitialReady)
        {
			GoogleMobileAd.LoadInterstitialAd();
		}
	}
	
	void OnInterstitialLoaded()
	{
		isInterstitialActived = 1;
		print("........OnInterstitialLoaded");
	}
	
	void OnInterstitialFailedLoading()
	{
		isInterstitialActived = 0;
		print("........OnInterstitialFailedLoading");
	}
	
	/// <summary>
	/// If nothing is loaded yet, a load is started and this request shows nothing.
	/// </summary>
	void ShowInterstitialAd()
	{
		if (JCBridge.isAdsRemovedVal == 0) {
						
						if (GoogleMobileAd.IsInterstitialReady) {
						print("........ShowInterstitialAd");
								GoogleMobileAd.ShowInterstitialAd ();
				
						} else {
								LoadInterstitialAd ();
				
						}
				}
	}
	
	void OnInterstitialClosed()
	{
		// Clears the flag first so the load call below is not skipped.
		isInterstitialActived=0;
		LoadInterstitialAd();
	}

	#endregion
	
	#region Local_Reward_Video_Ad 
	void LoadRewardVideoAd()
	{
	   if (isVideoActived == 0 && !GoogleMobileAd.IsRewardedVideoReady) {
		// Marked active before the request, so the 15-second retry cannot send a second one;
		// failure or closing clears it.
		isVideoActived = 1;  
		GoogleMobileAd.LoadRewardedVideo ();   
        }
	}
	
   void OnRewardedVideoLoaded()
	{   
		isVideoActived=1;
		print("*********OnRewardedVideoLoaded");
	}  
	
	void OnRewardedVideoAdFailedToLoad(int i)
	{
		isVideoActived=0;
		Debug.Log("*********OnRewardedVideoAdFailedToLoad");
	}
	
	void ShowRewardVideoAd()
	{
        if (GoogleMobileAd.IsRewardedVideoReady)
        {
            print("........RewardedVideoReadyToShow");
            GoogleMobileAd.ShowRewardedVideo();
               
        }
        else
        {  
            print("........LoadRewardAdAndShow");
            LoadRewardVideoAd();
        }
    }
	
	void OnRewardedVideoAdOpened()
	{
		isVideoActived=1;  
	}
	
	void OnRewardedVideoStarted()
	{
		isVideoActived=1; 
	}
	
	/// <summary>
	/// Only records that the reward was earned; OnRewardedVideoAdClosed turns it into ownership.
	/// </summary>
	void OnRewarded(string str , int i)
	{  
		Debug.Log("*********OnRewarded");
		JCBridge.rewardVideoStatus = JCBridge.RewardVideoStatus.LoadSuccessfull;
	}
	
	void OnRewardedVideoAdClosed()
	{	
		Debug.Log("*********OnRewardedVideoAdClosed" );
		
		
		// Outside mobile platforms closing the video always counts as rewarded.
		if (!Application.isMobilePlatform)
		{
			JCBridge.rewardVideoStatus = JCBridge.RewardVideoStatus.LoadSuccessfull;
		}
		
		// A close without a prior reward in this status is recorded as LoadFailed.
		if (JCBridge.rewardVideoStatus == JCBridge.RewardVideoStatus.LoadSuccessfull) {
						
						JCBridge.rewardVideoStatus = JCBridge.RewardVideoStatus.SuccessfullyOwned;
						
				} else { 
						
						JCBridge.rewardVideoStatus = JCBridge.RewardVideoStatus.LoadFailed;
				}
		
		// Restarts the retry timer and loads the next video at once.
		_time = 0;
		isVideoActived = 0;
		LoadRewardVideoAd();
	}

	#endregion
	/// <summary>
	/// Destroys the banner by id and clears banner1 so CreateBannerAd can build a new one.
	/// </summary>
	void DestroyBannerAd()
	{
		if ((object) banner1 != null)
        {
            Debug.Log("REmoveAdssDestroyed..............");
            GoogleMobileAd.DestroyBanner(banner1.id);
            banner1 = null;
        }
        else
        {
            print("Already DestroyBannerAd");
        }
		
	}



    void OnDestroy()
    {
        // Only the kept instance unsubscribes; destroyed copies never subscribed.
        if (instance == this)
        {
            Debug.Log("ON DESTROY CALLED : Destroy LocaladManager..............");
            #region Unsubscribing_Events
            GoogleMobileAd.OnInterstitialLoaded -= OnInterstitialLoaded;

            GoogleMobileAd.OnInterstitialFailedLoading -= OnInterstitialFailedLoading;

            GoogleMobileAd.OnInterstitialClosed -= OnInterstitialClosed;
            #endregion

            #region RewardVideoAD_Unsubscribing

            GoogleMobileAd.OnRewardedVideoLoaded -= OnRewardedVideoLoaded;
            GoogleMobileAd.OnRewarded -= OnRewarded;
            GoogleMobileAd.OnRewardedVideoAdClosed -= OnRewardedVideoAdClosed;
            GoogleMobileAd.OnRewardedVideoAdFailedToLoad -= OnRewardedVideoAdFailedToLoad;
            GoogleMobileAd.OnRewardedVideoStarted -= OnRewardedVideoStarted;
            GoogleMobileAd.OnRewardedVideoAdOpened -= OnRewardedVideoAdOpened;


            JCBridge.OnLaunchAdInterstitial -= ShowInterstitialAd;

            JCBridge.OnLaunchRewardVideoAd -= ShowRewardVideoAd;

            JCBridge.OnRemoveAds -= DestroyBannerAd;
            #endregion
        }
        else print("Destroy new copy of LocaAdManger");
    }
}
