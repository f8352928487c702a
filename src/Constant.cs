/*
 * Holds global static game state and helpers shared across scenes: score, pause flags, PlayerPrefs
 * keys, scene names and parallax speed. It also supplies a pause-wait coroutine keyed on
 * GAME_TIMESCALE, a counting text animation, and logging gated by IsLogsEnable.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class Constant
{
    public static bool IsLogsEnable = false;
	public static int GAME_TIMESCALE = 1;

	public static string ScoreKey = "pScore";
	public static string TutorialPlayed="TutorialPlayed";

	public static bool isPausedVar = false;

	public static string Current_Scene = "MainMenu";
	
	public static int BarValue = 8;
	/// <summary>
	/// Starts at BarValue (8); the HUD and game-over screens reset it to BarValue on Start.
	/// </summary>
	public static int barNumber = BarValue;
	
	public static int consectiveEnemyCount = 0;
	public static int howtoTaped = 0;
    public static string howtoTaped_ID = "howtoplay";

	public static bool gamePlayerSpriteChanged = false;
	public static int sessionCount = 0;
	public static bool isFirstTime;
	public static bool gameInPauseState;

	public static string NO_OF_TIMES_CAR_CRASHED_KEY = "playerCrashed";
	public static string NO_OF_TIMES_CAR_DODGED_KEY = "dodged";
	
	public static int ColorNumber = 0;
	public static bool isLoginScreenShow = false;

	public static int score=0;

	public static bool mute = false;
	
	public class scene{
		public const string Game_Play_Scene = "GamePlayScene";
		public const string Main_Menu_Scene = "MainMenu";
		public const string Game_Over = "GameOver";
		public const string Tutorial_Scene = "TutorialScene";
	}

	public static float speed;
	
	/// <summary>
	/// Returns null when the game is not paused or the object is inactive. Otherwise it returns a
	/// running PauseRoutine that a caller can yield on to wait until the game resumes.
	/// </summary>
	public static Coroutine _sync(MonoBehaviour onBehaviour) {
		if (GAME_TIMESCALE == 1)
			return null;
		if(!onBehaviour.gameObject.activeSelf)
			return null;
		
		return onBehaviour.StartCoroutine(PauseRoutine());
	}

	public static IEnumerator PauseRoutine() {
		// Polls every fixed update until the game is unpaused, then waits one more end of frame.
		while(GAME_TIMESCALE != 1)
			yield return new WaitForFixedUpdate();
		yield return new WaitForEndOfFrame();
	}

	/// <summary>
	/// Toggles the pause flag and sets GAME_TIMESCALE to 0 while paused and 1 otherwise; Unity's
	/// Time.timeScale is not touched. The new paused state is returned.
	/// </summary>
	public static bool pauseResumeGame(){
		isPausedVar = !isPausedVar;
		gameInPauseState = isPausedVar;
		
		GAME_TIMESCALE = isPausedVar == true ? 0 : 1;
		return isPausedVar;
	}
	
	public static void AnimateText(MonoBehaviour mono, TextMesh txt, string prefix, int from, int to, float time) {
		mono.StartCoroutine(animateTextCoroutine(txt, prefix, from, to, time));
	}

	/// <summary>
	/// The int bounds are widened to float. Counting from 0 to 120 over a time of 1 gives a speed
	/// of 120 per second. The text updates after each frame, and the last line writes the exact
	/// target in case the count overshoots. When from equals to, the speed is 0, the else loop
	/// never runs, and only the final value is written.
	/// </summary>
	private static IEnumerator animateTextCoroutine(TextMesh txt, string prefix, float from, float to, float time) {
		float speed = (to - from)/time;
		
		if (speed>0) {
			while(from < to) {
				from += speed * Time.deltaTime;
				yield return null;
				txt.text = prefix+"  "+((int)from).ToString();
			}
		}else{
			while(from > to) {
				from += speed * Time.deltaTime;
				yield return null;
				txt.text = prefix+"  "+((int)from).ToString();
			}
		}
		txt.text = prefix+"  "+((int)to).ToString();
	}
	
	public static void Log (string logString) {  
		if(IsLogsEnable)
			Debug.Log(logString);  
	}
}
