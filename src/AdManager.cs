/*
 * Static entry point for the game's ads. Banner calls share one static AdMob BannerView.
 * Interstitial requests go through AppTracker module "inapp". The class also sends Tapjoy connect
 * and Upsight content requests. Most public calls are guarded by AdsRemoved, and the Try-wrapped
 * variants (loadBanner, showAdmob, hideAdmob) swallow any exception from the banner calls.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;
public class AdManager
{
    public const int P_ANDROID = 0;
    public const int P_AMAZON = 1;

    /// <summary>
    /// Fixed at P_ANDROID; the build selects no other platform here.
    /// </summary>
    public const int PLATFORM = P_ANDROID;

    public const String TAPJOY_APP_ID = "YOUR_TAPJOY_APP_ID";
    public const String TAPJOY_APP_SECRET_KEY = "YOUR_TAPJOY_APP_SECRET_KEY";

    public const String CB_APPID = "YOUR_CHARTBOOST_APP_ID";
    public const String CB_APPSIGNATURE = "YOUR_CHARTBOOST_APP_SIGNATURE";


    public const string PH_GAMELAUNCH = "game_launch";
    public const string PH_GAMERESUME = "game_resume";
    public const string PH_GAMEMAINMENU = "main_menu";
    public const string PH_GAMELEVELCOMPLETE = "level_complete";
    public const string PH_STOREOPEN = "store_open";
    public const string TAG_MOPUB = "mopub";

    public const string AdMob_BannerAd = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
    public const string AdMob_AllInterstitial = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
    public const string ADMOB_PUBID = "YOUR_ADMOB_PUBLISHER_ID";
    public static bool Islaunched = false;
    /// <summary>
    /// Called only from InitializeAdsAnalytics; connects using the app id and secret key.
    /// </summary>
    static void initTapJoy()
    { 
       if (!AdsRemoved) 
       { 
        TapjoyPlugin.RequestTapjoyConnect(TAPJOY_APP_ID, TAPJOY_APP_SECRET_KEY);
       }
    }

    static void cacheChartBoost()
    {
    }

    static void showChartBoost()
    {
    }

    public static void ShowPHContent(string tag)
    {
        if (!AdsRemoved) 
        { 
                Constant.Log("showing PH tag : " + tag);
                upSightAdmanager.SendContentRequest(tag);
        }
    }
	
	/// <summary>
	/// The manager is looked up by tag on every access. The scene therefore needs a GameObject
	/// tagged UpsightManager that carries an UpsightAdmanager, or the call fails.
	/// </summary>
	public static UpsightAdmanager upSightAdmanager {
		get {
	  	return GameObject.FindGameObjectWithTag("UpsightManager").GetComponent<UpsightAdmanager>();
		}
	}
 
	
	#region AdMob
	
	
	static BannerView bannerView;
	
    static InterstitialAd interstitial;
	
	public static bool isAdmobCalled=false;
	
	/// <summary>
	/// The getter always returns false and the setter discards its value, so every !AdsRemoved
	/// guard lets its call through.
	/// </summary>
	public static bool AdsRemoved {
		
        get {
          
			return false;
        }
        set {
          
        }
    }
	
	
	
	
	public static void RequestAdmobBanner(){
		
		if (!AdsRemoved) 
        { 
			// Replaces the shared bannerView with a new top banner each call, destroying the old one.
			if (bannerView != null)
				bannerView.Destroy();
			bannerView = new BannerView(AdMob_BannerAd, AdSize.Banner, AdPosition.Top);
			AdRequest request = new AdRequest.Builder().Build();
			bannerView.LoadAd (request);
        }
	}
	
	
	public static void ShowAdmobBanner(){
		if (!AdsRemoved) 
        { 
			Constant.Log("BannerShow");
			// bannerView is null until RequestAdmobBanner has run; then there is nothing to show.
			if (bannerView != null)
				bannerView.Show();
        }
	}
	
	
	public static void HideAdmobBanner(){
	
		// Unlike showing, hiding is not guarded by AdsRemoved.
		if (bannerView != null)
			bannerView.Hide ();

	}
	
	
    public static bool isBannerLoaded = false;
    public static void loadBanner()
    {
        if (!AdsRemoved)
        { 
            try
            {
                // The flag is set before the request, so it stays true even if RequestAdmobBanner
                // throws and the catch swallows the exception.
                isBannerLoaded = true;
                RequestAdmobBanner();
            }
            catch
            {
            }
        }
    }

    public static void showAdmob()
    {
        Constant.Log("Constants,adsremoves");
		Constant.Log(""+AdsRemoved);
        if (!AdsRemoved) 
        { 
            try
            {
                ShowAdmobBanner();
            }
            catch
            {
            }
        }
    }

    public static void hideAdmob()
    {
        try
        {
            HideAdmobBanner();
        }
        catch
        {
        }
    }
	
	
	/// <summary>
	/// Each call builds a new InterstitialAd and subscribes the handlers to that new instance.
	/// </summary>
	static void RequestAdMobInterstitial(){
		interstitial = new InterstitialAd (AdMob_AllInterstitial);
		interstitial.AdFailedToLoad += AdFailedToLoad;
		interstitial.AdLoaded += AdLoaded;
        interstitial.AdOpened += AdOpened;
		AdRequest request = new AdRequest.Builder ().Build ();
		interstitial.LoadAd(request);
		Constant.Log ("RequestAdMobInterstitial");
	}
	
	static void ShowAdmobInterstitial(){
        
        try
        {
            // A missing or unloaded ad starts a load instead of showing. A first call therefore
            // only loads, and a later call can show.
            if (interstitial != null && interstitial.IsLoaded()) { 
                interstitial.Show();
                Constant.Log("ShowAdmonInterstitial");
            }
            else{
                Constant.Log("Not loaded .. Loading ad");
                RequestAdMobInterstitial();
            }
        }
        catch(Exception ex)
        {
            ex.ToString();
        }
	}
	
	/// <summary>
	/// A failed load is re-requested at once, so repeated failures keep issuing new requests.
	/// </summary>
	static void AdFailedToLoad(object sender, AdFailedToLoadEventArgs e){
		Constant.Log (" AdFailedToLoad .. "+e.Message);
		RequestAdMobInterstitial();
	}
	
	static void AdLoaded(object sender, EventArgs e){

		Constant.Log (" AdLoadedSuccessFul .. ");
		
	}
	
	static void AdOpened(object sender, EventArgs e){
        
        Constant.Log (" Ad shown .. ");

	}
	#endregion
	
	
	/// <summary>
	/// Creates the top banner, then requests the Tapjoy connection.
	/// </summary>
	public static void InitializeAdsAnalytics(){
		RequestAdmobBanner();
		
		initTapJoy();
	}
	
	
	
	/// <summary>
	/// Interstitials route to AppTracker rather than AdMob: this caches the "inapp" module, and
	/// ShowInterstitial loads that same module.
	/// </summary>
	public static void RequestInterstitial(){
	
		RequestLeadboltInterstitial ();
	}
	
	
	
	public static void ShowInterstitial(){
	
		ShowLeadboltInterstitial ();
	}
	
	
	
	static void RequestLeadboltInterstitial(){
        AppTrackerAndroid.loadModuleToCache ("inapp");
			
	}
	
	
	
	static void ShowLeadboltInterstitial(){
        AppTrackerAndroid.loadModule("inapp"); 
	}
	
	
	public static void RequestBanner(bool isShowBanner)
	{
		
		// The show runs before the new request. It acts on the previous bannerView, or on nothing
		// on the first call, and then RequestAdmobBanner replaces that banner.
		if (isShowBanner) {
			ShowBanner();
		}
		
		RequestAdmobBanner ();
	}
	
	public static void ShowBanner()
	{
		
		ShowAdmobBanner ();
		
	}
	
}
