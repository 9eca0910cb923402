// Stand-in for Unity's Social API (UnityEngine.Social, UnityEngine.SocialPlatforms) and the Play
// Games plugin (GooglePlayGames): a sign-in that always succeeds, boards kept in memory that print
// when shown. Not the plugin's code; only what src/ calls, written from its callers.
using System;
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
	}
}

namespace UnityEngine {
	public static class Social {
		public static ISocialPlatform Active;
		public static ILocalUser localUser => Active.localUser;

		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
	}
}

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();
		readonly Dictionary<string, long> boards = new Dictionary<string, long>();

		public bool authenticated { get; private set; }
		public ILocalUser localUser => this;

		public static PlayGamesPlatform Activate() {
			UnityEngine.Social.Active = Instance;
			return Instance;
		}

		public void Authenticate(Action<bool> callback) {
			authenticated = true;
			Console.WriteLine("Play Games signed in");
			callback(true);
		}

		public void SignOut() {
			authenticated = false;
			Console.WriteLine("Play Games signed out");
		}

		/// <summary>Keeps each board's best score; calls back false when signed out.</summary>
		public void ReportScore(long score, string board, Action<bool> callback) {
			if (authenticated) {
				boards[board] = Math.Max(score, boards.GetValueOrDefault(board));
				Console.WriteLine($"Play Games posted {score} to {board}");
			}
			callback(authenticated);
		}

		public void ShowLeaderboardUI(string board) { Console.WriteLine($"leaderboard {board}: best {boards.GetValueOrDefault(board)}"); }
	}
}

namespace GooglePlayGames.BasicApi {
	public interface OnStateLoadedListener { }

	public interface AppStateClient {
		void LoadState(int slot, OnStateLoadedListener listener);
		void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);
	}
}

namespace GooglePlayGames.BasicApi.SavedGame {
	// Holds no type that src/ calls; it is here because UnsupportedAppStateClient names it.
	internal class Namespace { }
}

namespace GooglePlayGames.OurUtils {
	public static class Misc {
		public static T CheckNotNull<T>(T value) {
			if (value == null) throw new ArgumentNullException();
			return value;
		}
	}
}
