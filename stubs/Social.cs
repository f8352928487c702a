// Stand-in for Google Play Games, which the game reaches through Unity's Social API
// (UnityEngine.Social). There is no games server here: the local player signs in at once, and what
// is reported once signed in is kept in memory for the run.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class LocalUser
	{
		public bool authenticated;

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			Console.WriteLine("Google Play Games: local player signed in");
			callback(true);
		}
	}

	public static class Social
	{
		public static LocalUser localUser = new LocalUser();
		/// <summary>Percent reported for each achievement id.</summary>
		public static Dictionary<string, double> progress = new Dictionary<string, double>();
		/// <summary>Best score posted to each leaderboard id.</summary>
		public static Dictionary<string, long> bestScores = new Dictionary<string, long>();

		public static void ReportProgress(string achievementId, double percent, Action<bool> callback)
		{
			if (localUser.authenticated)
				progress[achievementId] = percent;
			callback(localUser.authenticated);
		}

		public static void ReportScore(long score, string leaderboardId, Action<bool> callback)
		{
			if (localUser.authenticated && (!bestScores.TryGetValue(leaderboardId, out long best) || score > best))
				bestScores[leaderboardId] = score;
			callback(localUser.authenticated);
		}

		public static void ShowLeaderboardUI()
		{
			foreach (KeyValuePair<string, long> board in bestScores)
				Console.WriteLine("Leaderboard " + board.Key + ": " + board.Value);
		}
	}
}
