/*
 * Starts an AppTracker session when the object starts and listens to the plug-in's module events.
 * When a module fails outside caching, it falls back to an AdControllerAndroid display ad. Start
 * adds four handlers to static events and OnDestroy removes the same four, so a destroyed object
 * leaves no handler on those events.
 */
using UnityEngine;

public class Ad : MonoBehaviour {
  
	//Centre of our GUI space
	private float xCentre;
	private float yCentre;
	
	private static string AFW_API_KEY 		= "YOUR_APPTRACKER_API_KEY";
	private static string LB_INTERSTITIAL_ID= "YOUR_SECTION_ID";
	
	void Start() {

		// Screen.width and Screen.height are ints, so this is integer division before the result
		// is stored as a float: a width of 1081 gives 540.
		xCentre = Screen.width/2;
		yCentre = Screen.height/2;

		// Start App Tracker Session
		AppTrackerAndroid.startSession(AFW_API_KEY);
		
		// Setup the callbacks for responses from the plug-in
		AppTrackerAndroid.onModuleClosedEvent  += onModuleClosedEvent;
		AppTrackerAndroid.onModuleFailedEvent  += onModuleFailedEvent;
		AppTrackerAndroid.onModuleLoadedEvent  += onModuleLoadedEvent;
		AppTrackerAndroid.onModuleCachedEvent  += onModuleCachedEvent;
		
				
		
	}
	
	void OnDestroy() {
		AppTrackerAndroid.onModuleClosedEvent  -= onModuleClosedEvent;
		AppTrackerAndroid.onModuleFailedEvent  -= onModuleFailedEvent;
		AppTrackerAndroid.onModuleLoadedEvent  -= onModuleLoadedEvent;
		AppTrackerAndroid.onModuleCachedEvent  -= onModuleCachedEvent;
	}
	
	void OnGUI(){
		
		
	}
	
	//modules Lifecycle
	private void onModuleFailedEvent( string placement, string error, bool cache ){
		
		Debug.Log("ModuleFailed - going to load Appfireworks:"+placement+","+error+","+cache);
		
		// Only a failure reported with cache false triggers the fallback. A failed cache load is
		// just logged.
		if (!cache){

			// The ad must be created with its section id before loadAd is called.
			AdControllerAndroid.createAdWithSectionId(LB_INTERSTITIAL_ID, AdControllerAndroid.TYPE_DISPLAY);
			AdControllerAndroid.loadAd();
		}
	}
	
	private void onModuleLoadedEvent( string placement ) {
		
		Debug.Log("ModuleLoaded - going to load Appfireworks:"+placement);

	}
	
	private void onModuleCachedEvent( string placement ) {
		
		Debug.Log("ModuleCached - going to load Appfireworks:"+placement);
		
		
	}
	
	private void onModuleClosedEvent( string placement ) {
		
		Debug.Log ("ModuleClosed - going to load Appfireworks:"+placement);
		
	}
	
}
