// Stand-in for the Google Play Games plug-in (a sign-in and achievements service, not rebuilt): it signs the
// local player in and keeps each achievement's progress here.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi {

	public class PlayGamesClientConfiguration {

		public class Builder {
			public PlayGamesClientConfiguration Build () { return new PlayGamesClientConfiguration (); }
		}
	}
}

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {

		public static PlayGamesPlatform Instance;
		public static bool DebugLogEnabled;

		// The progress of each achievement by id: the percent reported, or the steps added up.
		public Dictionary<string, double> Achievements = new Dictionary<string, double> ();

		public static void InitializeInstance (PlayGamesClientConfiguration config) {
			Instance = new PlayGamesPlatform ();
		}

		// Makes Play Games the platform behind Social.
		public static void Activate () {
			Social.Active = Instance;
		}

		public ILocalUser localUser { get { return this; } }

		public void Authenticate (Action<bool> callback) {
			callback (true);
		}

		public void ReportProgress (string id, double progress, Action<bool> callback) {
			Keep (id, progress);
			callback (true);
		}

		public void IncrementAchievement (string id, int steps, Action<bool> callback) {
			Keep (id, Achievements.GetValueOrDefault (id) + steps);
			callback (true);
		}

		void Keep (string id, double progress) {
			Achievements [id] = progress;
			if (DebugLogEnabled) {
				Debug.Log ("Play Games: " + id + " " + progress);
			}
		}
	}
}
