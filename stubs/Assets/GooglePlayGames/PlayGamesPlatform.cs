// Stand-in for the Google Play Games plugin: once activated it is the social platform; its local user signs in and reports are logged as accepted.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {

		public static PlayGamesPlatform Activate() {
			PlayGamesPlatform platform = Social.Active as PlayGamesPlatform;
			if (platform == null) {
				platform = new PlayGamesPlatform();
				Social.Active = platform;
				Debug.Log("[PlayGames] activated");
			}
			return platform;
		}

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get; private set; }
		public string userName { get { return "Player"; } }
		public string id { get { return "play-" + SystemInfo.deviceUniqueIdentifier.Substring(0, 8); } }

		/// <summary>
		/// Always succeeds at once with no sign-in screen, unlike the plugin, whose sign-in can
		/// fail.
		/// </summary>
		public void Authenticate(Action<bool> callback) {
			authenticated = true;
			Debug.Log("[PlayGames] signed in as " + id);
			if (callback != null) callback(true);
		}

		/// <summary>
		/// Only logs; the plugin sends the score to the leaderboard.
		/// </summary>
		public void ReportScore(long score, string board, Action<bool> callback) {
			Debug.Log("[PlayGames] score " + score + " to " + board);
			if (callback != null) callback(authenticated);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			Debug.Log("[PlayGames] achievement " + achievementID + " " + progress);
			if (callback != null) callback(authenticated);
		}

		public void ShowAchievementsUI() { Debug.Log("[PlayGames] achievements"); }
		public void ShowLeaderboardUI() { Debug.Log("[PlayGames] leaderboards"); }
		public void ShowLeaderboardUI(string lbId) { Debug.Log("[PlayGames] leaderboard " + lbId); }
	}
}
