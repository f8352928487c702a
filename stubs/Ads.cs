// Stand-ins for the ad SDKs: Google Mobile Ads (AdMob), Tapjoy, AppTracker (Leadbolt), AdController
// and Upsight. No ad network is reached and no ad is shown: each call prints one line. AppTracker has
// no ad to give, so its loads answer through onModuleFailedEvent.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { Top }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		string adUnitId;

		public BannerView(string adUnitId, AdSize size, AdPosition position) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { Console.WriteLine("AdMob banner requested at the top: " + adUnitId); }

		public void Show() { Console.WriteLine("AdMob banner shown"); }

		public void Hide() { Console.WriteLine("AdMob banner hidden"); }

		public void Destroy() { Console.WriteLine("AdMob banner destroyed"); }
	}

	/// <summary>The game's AdMob interstitial path is unreached: these members only compile.</summary>
	public class InterstitialAd
	{
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdLoaded, AdOpened;

		public InterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) { }
		public bool IsLoaded() { return false; }
		public void Show() { }
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}
}

public static class TapjoyPlugin
{
	public static void RequestTapjoyConnect(string appId, string secretKey) { Console.WriteLine("Tapjoy connect requested: " + appId); }
}

public static class AppTrackerAndroid
{
	public static event Action<string> onModuleClosedEvent, onModuleLoadedEvent, onModuleCachedEvent;
	public static event Action<string, string, bool> onModuleFailedEvent;

	public static void startSession(string apiKey) { Console.WriteLine("AppTracker session started"); }

	public static void loadModuleToCache(string placement) { fail(placement, true); }

	public static void loadModule(string placement) { fail(placement, false); }

	static void fail(string placement, bool cache)
	{
		Console.WriteLine("AppTracker " + (cache ? "cache load: " : "load: ") + placement);
		onModuleFailedEvent?.Invoke(placement, "no ad network here", cache);
	}
}

public static class AdControllerAndroid
{
	public const string TYPE_DISPLAY = "display";

	public static void createAdWithSectionId(string sectionId, string type) { Console.WriteLine("AdController " + type + " ad created: " + sectionId); }

	public static void loadAd() { Console.WriteLine("AdController ad loaded"); }
}

/// <summary>Upsight's manager, found by AdManager on the object tagged "UpsightManager".</summary>
public class UpsightAdmanager : MonoBehaviour
{
	public void SendContentRequest(string placement) { Console.WriteLine("Upsight content requested: " + placement); }
}
