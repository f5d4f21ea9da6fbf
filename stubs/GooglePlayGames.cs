// Stand-in for the Google Play Games plug-in (GooglePlayGames) and Unity's social interfaces
// (UnityEngine.SocialPlatforms), not the service: it signs in a local player, keeps each leaderboard's best
// score and the unlocked achievements for this launch, and prints them when its screens are shown.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
	
	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI();
	}
}

namespace GooglePlayGames {
	public sealed class PlayGamesLocalUser : ILocalUser {
		public bool authenticated { get; private set; }
		
		/// <summary>
		/// Signs in at once and always succeeds, calling back before it returns; the real plug-in
		/// signs in with Google Play Games and can report failure.
		/// </summary>
		public void Authenticate(Action<bool> callback) {
			authenticated = true;
			callback(true);
		}
	}
	
	public sealed class PlayGamesPlatform : ISocialPlatform {
		private readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		private readonly List<string> achievements = new List<string>();
		private readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
		
		public static PlayGamesPlatform Instance { get; private set; }
		
		public ILocalUser localUser { get { return user; } }
		
		public static PlayGamesPlatform Activate() {
			Instance = new PlayGamesPlatform();
			Social.Active = Instance;
			return Instance;
		}
		
		public void ReportScore(long score, string board, Action<bool> callback) {
			if (user.authenticated) {
				long best;
				// Keeps only the best score per board for this launch; the real call sends the
				// score to the service.
				scores[board] = scores.TryGetValue(board, out best) ? Math.Max(best, score) : score;
			}
			callback(user.authenticated);
		}
		
		public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			if (user.authenticated && progress >= 100.0 && !achievements.Contains(achievementID)) {
				achievements.Add(achievementID);
			}
			callback(user.authenticated);
		}
		
		public void ShowAchievementsUI() {
			Console.WriteLine("Google Play Games achievements: " + (achievements.Count == 0 ? "none unlocked" : string.Join(", ", achievements)));
		}
		
		public void ShowLeaderboardUI(string board) {
			long best;
			Console.WriteLine("Google Play Games leaderboard " + board + ": " + (scores.TryGetValue(board, out best) ? "local player " + best : "no score yet"));
		}
	}
}
