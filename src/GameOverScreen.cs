/*
 * Runs the game-over scene. Start resets the bar count and pause state, plays music unless muted,
 * and starts two coroutines: one saves and animates the scores, the other shows ads and signs in
 * once. It then unlocks achievements for the score and for the stored crash and dodge counts.
 * Buttons restart the game, open the leaderboard or go home, and Android Escape goes home.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using GooglePlayGames;

public class GameOverScreen : MonoBehaviour {

	public TextMesh score;
	public TextMesh bestScore;
	bool isFirstTime;
	// Use this for initialization
	void Start () {
		Constant.barNumber = Constant.BarValue;
		Constant.gameInPauseState = false;
		if(!Constant.mute)
			GetComponent<AudioSource> ().Play();

		StartCoroutine (animateText ());
        StartCoroutine(showAds());
        
		AchievementController.UnlockAchievementsForScore(Constant.score);
		AchievementController.UnlockAchievementsForCarCrash(PreferencesManager.getAchievementProgress(Constant.NO_OF_TIMES_CAR_CRASHED_KEY));
		AchievementController.UnlockAchievementsForCarDodged(PreferencesManager.getAchievementProgress(Constant.NO_OF_TIMES_CAR_DODGED_KEY));
	}

    IEnumerator showAds()
    {
        // Constant.isFirstTime is false until set just below, so the first game over in a run
        // shows no ads and every later one does.
        if (Constant.isFirstTime)
        {
            AdManager.ShowInterstitial();
            AdManager.ShowPHContent(AdManager.PH_GAMELEVELCOMPLETE);
        }

        Constant.isFirstTime = true;

        // The sign-in prompt is offered only once per run.
        if (!Constant.isLoginScreenShow) {
			Constant.isLoginScreenShow = true;	
 					AchievementController.SignIn(); 
	 	} 
        yield return new WaitForSeconds(0);
    }

	void Update(){
		onBackPressed();
	}
	
	IEnumerator animateText () {
		// setScores runs before the best score is read, so a new record is what gets animated.
		yield return new WaitForSeconds (1);
		


		setScores();
		int best_Score = PlayerPrefs.GetInt (Constant.ScoreKey, 0);
	

		Constant.AnimateText (this, score, "", 0, Constant.score, 1);
		Constant.AnimateText (this, bestScore, "", 0, best_Score, 1);
	}

	void setScores(){
		int value = PlayerPrefs.GetInt (Constant.ScoreKey, 0);
		// Only a strictly higher score is saved and submitted to the leaderboard.
		if (Constant.score > value) {
			PlayerPrefs.SetInt (Constant.ScoreKey, Constant.score);

			AchievementController.saveLeaderboard(Constant.score);
		}

	}

	void onRetryPressed(){
		Constant.score = 0;
		Screens.gotoScreen(Constant.scene.Game_Play_Scene);
		Constant.sessionCount++;
	}

	void onLeaderBoardPressed(){
		AchievementController.ShowLeaderboard();
	} 

	void onHomePressed(){
		Screens.gotoScreen(Constant.scene.Main_Menu_Scene);
	}

	void onNoAdsPressed(){
	}

	
	public void onBackPressed() {
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape)){
		onHomePressed();
		}
	}
}
