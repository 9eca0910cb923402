/*
 * Puts saved scores in place the way game over saves them, then loads the score scene directly and
 * waits one step so its start-up runs before any commands. The tests read the count-up texts, the
 * shop's lock sprites and preview, and the lines printed for sounds, scene loads, shares,
 * leaderboard posts and ads. Some tests reload "score" several times in one run, or call
 * Host.Reset, to check behaviour across repeated visits.
 */
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScoreTests : GameTest {
	/// <summary>Starts the game with a round's scores saved as game over saves them, then loads the
	/// score screen as game over does and runs the commands.</summary>
	string ScoreScreen(int round, int best, int total, params string[] commands) {
		PlayerPrefs.SetInt("currentScore", round);
		PlayerPrefs.SetInt("bestScore", best);
		PlayerPrefs.SetInt("totalScore", total);
		Start();
		Application.LoadLevel("score");
		// The 0.04 s wait runs first, so the scene has started before any given command runs.
		return Do(new[] { "wait 0.04" }.Concat(commands).ToArray());
	}

	static Image ImageOf(string name) => GameObject.Find(name).GetComponent<Image>();

	[Fact]
	public void ScoreCountsUpRaisingBestAndTotalWithTheHighScoreSign() {
		string shown = ScoreScreen(3, 2, 13);
		// The total starts at the saved total less the round, 13 − 3 = 10, and counts up from
		// there.
		Assert.Equal("10", TextOf("TotalScoreCount"));
		Assert.Null(GameObject.Find("HighScore"));
		shown += Do("wait 2");
		Assert.Equal(("3", "3", "13"), (TextOf("ScoreCount"), TextOf("BestScoreCount"), TextOf("TotalScoreCount")));
		// A 3-point round gives three count sounds, then highScore because 3 beats the best of 2.
		Assert.EndsWith("sound count\nsound count\nsound count\nsound highScore\n", shown);
		Assert.NotNull(GameObject.Find("HighScore"));
		Assert.Equal(3, PlayerPrefs.GetInt("bestScore"));
	}

	[Fact]
	public void NoSignWithoutANewBest() {
		string shown = ScoreScreen(2, 5, 20, "wait 1.5");
		Assert.Equal(("2", "5", "20"), (TextOf("ScoreCount"), TextOf("BestScoreCount"), TextOf("TotalScoreCount")));
		Assert.DoesNotContain("highScore", shown);
		Assert.Null(GameObject.Find("HighScore"));
		Assert.Equal(5, PlayerPrefs.GetInt("bestScore"));
	}

	[Fact]
	public void ScoreScreenButtonsAndEscape() {
		ScoreScreen(1, 1, 1);
		Assert.Contains("open market://details?id=", Do("click ScoreButtons.BtRate"));
		// Only what was printed before the first Play Games line is kept. Escape on the score
		// screen returns to main and does not quit.
		Assert.Equal("scene main\n", Do("key escape").Split("Play Games")[0]);
		Assert.False(Host.quit);
		Application.LoadLevel("score");
		Assert.EndsWith("scene level1\n", Do("wait 0.02", "click ScoreButtons.BtReplay"));
		Application.LoadLevel("score");
		Assert.EndsWith("scene shop\n", Do("wait 0.02", "click ScoreButtons.BtShop"));
	}

	[Fact]
	public void ShopPreviewsLockedSetsAndSavesOnlyAnUnlockedOne() {
		PlayerPrefs.SetInt("selectedSet", 1);
		ScoreScreen(5, 150, 500, "click ScoreButtons.BtShop");
		Assert.Equal(("150", "500"), (TextOf("ShopBestScore"), TextOf("ShopTotalScore")));
		// A best of 150 unlocks set 2 but not set 3, whose text is empty.
		Assert.Equal(("set2", "set\n2"), (ImageOf("Set2").sprite.name, TextOf("Set2Text")));
		Assert.Equal(("locked", ""), (ImageOf("Set3").sprite.name, TextOf("Set3Text")));
		Assert.Equal("set1", ImageOf("ShopImage").sprite.name);
		Do("click Set3.PressTheButton");
		// Choosing a locked set only previews it with its unlock rule; confirming then returns to
		// score and leaves set 1 saved.
		Assert.Equal(("set3Locked", "best score 200 or\ntotal 2000\nto unlock"), (ImageOf("ShopImage").sprite.name, TextOf("ShopImageText")));
		Assert.Contains("scene score\n", Do("click ConfirmButton.Confirm"));
		Assert.Equal(1, PlayerPrefs.GetInt("selectedSet"));
		Do("click ScoreButtons.BtShop", "click Set2.PressTheButton");
		Assert.Equal(("set2", ""), (ImageOf("ShopImage").sprite.name, TextOf("ShopImageText")));
		Do("click ConfirmButton.Confirm", "click ScoreButtons.BtReplay");
		Assert.Equal(2, PlayerPrefs.GetInt("selectedSet"));
		Assert.Equal("panda2_5_idle", SpriteOf("Panda"));
	}

	/// <summary>
	/// The rows fit set n needing a best of 100·(n−1) or a total of 1000·(n−1). For example, a best
	/// of 399 with a total of 3999 stops at set 4.
	/// </summary>
	[Theory]
	[InlineData(100, 999, 2)]
	[InlineData(199, 2000, 3)]
	[InlineData(300, 2999, 4)]
	[InlineData(0, 4000, 5)]
	[InlineData(399, 3999, 4)]
	public void EachSetUnlocksByBestOrByTotal(int best, int total, int lastUnlocked) {
		ScoreScreen(0, best, total, "click ScoreButtons.BtShop");
		// Range(2, 4) covers sets 2 to 5.
		foreach (int set in Enumerable.Range(2, 4)) {
			Assert.Equal(set <= lastUnlocked ? "set" + set : "locked", ImageOf("Set" + set).sprite.name);
		}
	}

	[Fact]
	public void ShareSendsTheScoreOrTheAppThroughTheAndroidBridge() {
		string shown = ScoreScreen(5, 9, 30, "click Share.ShareScore", "click Share.ShareApp");
		Assert.Contains("share Action: ACTION_SEND, Type: text/plain, EXTRA_SUBJECT: My score!, EXTRA_TEXT: My score is: 5. Can you beat me?", shown);
		Assert.Contains("share Action: ACTION_SEND, Type: text/plain, EXTRA_SUBJECT: Cool App!, EXTRA_TEXT: Awesome game!", shown);
		Application.platform = RuntimePlatform.WindowsEditor;
		// On the editor platform the share sends nothing through the Android bridge.
		Assert.Equal("", Do("click Share.ShareScore"));
	}

	[Fact]
	public void LeaderboardPostsTheHigherOfRoundAndBestWhenSignedIn() {
		// The higher of round and best is posted: 7 against 9 gives 9, and 12 against 9 gives 12.
		Assert.EndsWith("Play Games posted 9 to YOUR_LEADERBOARD_ID\nleaderboard YOUR_LEADERBOARD_ID: best 9\n",
			ScoreScreen(7, 9, 30, "click Leaderboard.ShowLeaderboard"));
		Host.Reset();
		Assert.EndsWith("Play Games posted 12 to YOUR_LEADERBOARD_ID\nleaderboard YOUR_LEADERBOARD_ID: best 12\n",
			ScoreScreen(12, 9, 30, "click Leaderboard.ShowLeaderboard"));
		PlayGamesPlatform.Instance.SignOut();
		// After sign-out the button prints nothing.
		Assert.Equal("", Do("click Leaderboard.ShowLeaderboard"));
	}

	[Fact]
	public void InterstitialShowsOnEverySecondScoreScreenOnAndroidOnly() {
		// The ad shows on the first score screen, not on the second, and again on the third.
		Assert.Contains("ad YOUR_AD_UNIT_ID shown", ScoreScreen(1, 1, 1, "wait 0.02"));
		foreach (bool shows in new[] { false, true }) {
			Application.LoadLevel("score");
			Assert.Equal(shows, Do("wait 0.04").Contains("ad YOUR_AD_UNIT_ID shown"));
		}
		// On the editor platform no ad prints, and the saved AdCount ends at 1.
		Application.platform = RuntimePlatform.WindowsEditor;
		Application.LoadLevel("score");
		Assert.DoesNotContain("ad ", Do("wait 0.04"));
		Assert.Equal(1, PlayerPrefs.GetInt("AdCount"));
	}
}
