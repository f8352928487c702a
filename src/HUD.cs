/*
 * Drives the in-game HUD. It shows the score text, toggles the pause panel along with Constant's
 * pause state, and requests an interstitial on Start. The Android back key pauses the game first;
 * a second press unpauses and returns to the main menu after 0.5 s.
 */
using UnityEngine;
using System.Collections;

public class HUD : MonoBehaviour {
	
	public TextMesh scoretxt;	
	public GameObject pausePanel;
	bool isGameOver;
	// Use this for initialization
	void Start () {
		if(!Constant.mute)
			GetComponent<AudioSource>().Play();
		Constant.barNumber = Constant.BarValue;
		
		AdManager.RequestInterstitial();
	}
	
	public void addScore(int pScore){
		scoretxt.text = pScore.ToString ();	
	}
	
	public void onPauseButtonPressed(){
		// The panel shows when pausing because isPausedVar is read before pauseResumeGame flips
		// it.
		pausePanel.SetActive (!Constant.isPausedVar);
		Constant.pauseResumeGame();
	}
	
	void onHomePressed(){
		// Toggles pause off, when called while paused, before leaving, so the next scene does not
		// start paused.
		onPauseButtonPressed();
		Screens.gotoScreen(Constant.scene.Main_Menu_Scene);
	}
	
	IEnumerator backToMain(){
		onPauseButtonPressed();
		
		
		yield return new WaitForSeconds(0.5f);
		Screens.gotoScreen(Constant.scene.Main_Menu_Scene);
	}
	void Update(){
		onBackPressed();
	}
	public void onBackPressed() {
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape))
            backHandling();
	}
	
	public void backHandling(){
		if(!Constant.isPausedVar){
			onPauseButtonPressed();
		}else{
			// Already paused: backToMain unpauses first, then changes scene after the delay.
			StartCoroutine(backToMain());
		}
	}
}
