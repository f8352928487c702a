/*
 * Keeps the current and best scores in memory and reads and writes achievement progress as
 * PlayerPrefs integers keyed by name, with unsaved keys reading as 0.
 */
using UnityEngine;

public class PreferencesManager
{
	public static string key_score = "KeyScore";

	private int _score;

	private int _bestScore;

	public int BestScore
	{
		get
		{
			return this._bestScore;
		}
		set
		{
			this._bestScore = value;
		}
	}

	public int Score
	{
		get
		{
			return this._score;
		}
		set
		{
			this._score = value;
		}
	}

	public static int getAchievementProgress(string achievementString)
	{
		return PlayerPrefs.GetInt(achievementString, 0);
	}

	private int getBestScore()
	{
		int bestScore = PlayerPrefs.GetInt(Constant.ScoreKey, 0);
		// If the stored score is higher, it is overwritten with the current score. The method
		// returns 0 whatever it read.
		if (bestScore > this.Score)
		{
			PlayerPrefs.SetInt(Constant.ScoreKey, this.Score);
		}
		return 0;
	}

	public static void setAchievementProgress(string achievementString, int count)
	{
		PlayerPrefs.SetInt(achievementString, count);
	}
}
