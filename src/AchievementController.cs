/*
 * Turns the game's counters into Google Play calls. Each UnlockAchievementsFor method passes its
 * own table and value to unlock. unlock reports 100 percent for every id whose threshold the value
 * has reached. Each Social callback only logs whether the call succeeded.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Google Play Games sign-in, leaderboard and achievements, through Unity's Social API. The ids are
/// placeholders to fill in from the Play Console.
/// </summary>
public class AchievementController
{
	public const string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";

	// Achievement id and the value that unlocks it.
	static Dictionary<string, int> scoreAchievements = new Dictionary<string, int> {
		{ "YOUR_SCORE_10_ACHIEVEMENT_ID", 10 }, { "YOUR_SCORE_25_ACHIEVEMENT_ID", 25 }, { "YOUR_SCORE_50_ACHIEVEMENT_ID", 50 }
	};
	static Dictionary<string, int> crashAchievements = new Dictionary<string, int> {
		{ "YOUR_CRASH_5_ACHIEVEMENT_ID", 5 }, { "YOUR_CRASH_25_ACHIEVEMENT_ID", 25 }, { "YOUR_CRASH_100_ACHIEVEMENT_ID", 100 }
	};
	static Dictionary<string, int> dodgeAchievements = new Dictionary<string, int> {
		{ "YOUR_DODGE_25_ACHIEVEMENT_ID", 25 }, { "YOUR_DODGE_100_ACHIEVEMENT_ID", 100 }, { "YOUR_DODGE_500_ACHIEVEMENT_ID", 500 }
	};

	public static void SignIn(){
		Social.localUser.Authenticate(success => Constant.Log("SignIn " + success));
	}

	public static void saveLeaderboard(int score){
		Social.ReportScore(score, LEADERBOARD_ID, success => Constant.Log("saveLeaderboard " + success));
	}

	public static void ShowLeaderboard(){
		Social.ShowLeaderboardUI();
	}

	/// <summary>
	/// A score of 10 reaches only the first entry and unlocks the 10 id; a score of 50 or more
	/// unlocks all three.
	/// </summary>
	public static void UnlockAchievementsForScore(int score){
		unlock(scoreAchievements, score);
	}

	public static void UnlockAchievementsForCarCrash(int count){
		unlock(crashAchievements, count);
	}

	public static void UnlockAchievementsForCarDodged(int count){
		unlock(dodgeAchievements, count);
	}

	static void unlock(Dictionary<string, int> achievements, int value){
		foreach (KeyValuePair<string, int> achievement in achievements) {
			// Thresholds are checked on every call and nothing records past unlocks, so a value of
			// 30 reports both the 10 and the 25 ids again.
			if (value >= achievement.Value)
				Social.ReportProgress(achievement.Key, 100, success => Constant.Log("Unlock " + achievement.Key + " " + success));
		}
	}
}
