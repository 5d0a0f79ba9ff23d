// Stand-in for the Prime31 plugins (Play Game Services, Facebook and Twitter for Android): sign-in, leaderboard
// and social services are not rebuilt. Each call is logged; sign-in always succeeds here.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31 {

	public static class GPGManager {
		public static event Action<string> authenticationSucceededEvent;
		public static event Action<string> authenticationFailedEvent;
		public static event Action<string, Dictionary<string, object>> submitScoreSucceededEvent;
		public static event Action<string, string> submitScoreFailedEvent;

		internal static void Authenticated (string playerId) {
			authenticationSucceededEvent?.Invoke(playerId);
		}

		internal static void Submitted (string leaderboardId, long score, bool signedIn) {
			if (signedIn) submitScoreSucceededEvent?.Invoke(leaderboardId, new Dictionary<string, object> { { "score", score } });
			else submitScoreFailedEvent?.Invoke(leaderboardId, "not signed in");
		}
	}

	public static class PlayGameServices {
		static bool signedIn;

		public static void authenticate () {
			Debug.Log("PlayGameServices.authenticate");
			signedIn = true;
			GPGManager.Authenticated("player");
		}

		public static bool isSignedIn () => signedIn;

		public static void submitScore (string leaderboardId, long score, string tag) {
			Debug.Log("PlayGameServices.submitScore " + leaderboardId + " " + score);
			GPGManager.Submitted(leaderboardId, score, signedIn);
		}

		/// <summary>
		/// Only logs here; the plugin's call opens the Play Games leaderboard screen.
		/// </summary>
		public static void showLeaderboards () {
			Debug.Log("PlayGameServices.showLeaderboards");
		}
	}

	public static class FacebookAndroid {
		static bool session;

		public static bool isSessionValid () => session;

		public static void loginWithReadPermissions (string[] permissions) {
			Debug.Log("FacebookAndroid.loginWithReadPermissions " + string.Join(",", permissions));
			session = true;
		}

		public static void showFacebookShareDialog (Dictionary<string, object> parameters) {
			Debug.Log("FacebookAndroid.showFacebookShareDialog " + string.Join(" ", parameters));
		}
	}

	public static class TwitterAndroid {
		/// <summary>
		/// The browser flag is ignored and no login dialog is shown; only the call is logged.
		/// </summary>
		public static void showLoginDialog (bool useExternalBrowserForAuthentication) {
			Debug.Log("TwitterAndroid.showLoginDialog");
		}
	}
}
