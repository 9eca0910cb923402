/*
 * Checks the menus through printed lines: scene loads appear as "scene name", and quit, music,
 * sign-in, analytics and store links print their own lines. A test that needs a second start in
 * the same test calls Host.Reset first. Android behaviour applies unless a test sets
 * WindowsEditor. Settings toggles are checked both by their label text and by the PlayerPrefs
 * value they save.
 */
using System;
using System.Linq;
using GooglePlayGames;
using GooglePlayGames.Native;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void MenusLoadTheirScenesAndTheScreenNeverSleeps() {
		string shown = Start("click MainButtons.BtAuthors", "click AuthorsButtons.BtBack", "click MainButtons.BtSettings",
			"click SettingsButtons.BtBack", "click MainButtons.BtPlay");
		// Only the "scene " lines are kept, so music and analytics lines do not disturb the order
		// being checked.
		Assert.Equal(new[] { "scene main", "scene authors", "scene main", "scene settings", "scene main", "scene level1" },
			shown.Split('\n').Where(line => line.StartsWith("scene ")));
		Do("wait 0.1");
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		// Host.Reset clears the run so that Start can begin again and reach the exit button from
		// the main scene.
		Host.Reset();
		Assert.EndsWith("quit\n", Start("click MainButtons.BtExit"));
	}

	[Fact]
	public void EscapeSignsOutAndQuitsOnAndroidButOnlyQuitsInTheEditor() {
		// No platform is set here, so the Android path runs, and it signs out before quitting.
		Assert.EndsWith("Play Games signed out\nquit\n", Start("key escape"));
		Host.Reset();
		Application.platform = RuntimePlatform.WindowsEditor;
		string shown = Start("key escape");
		Assert.DoesNotContain("signed out", shown);
		Assert.EndsWith("quit\n", shown);
	}

	[Fact]
	public void TitlePressPlaysAHitClip() {
		Assert.DoesNotContain("sound", Start("click TitleAnimation.Press", "wait 0.2"));
		// The title hit sound comes between 0.2 s and 0.4 s after the press, as titleHit1 or
		// titleHit2.
		Assert.Matches("^sound titleHit[12]\n$", Do("wait 0.2"));
	}

	[Fact]
	public void OneMusicPlaysAcrossScenes() {
		string shown = Start("click MainButtons.BtAuthors", "click AuthorsButtons.BtBack", "wait 0.1");
		// Leaving the main scene and coming back still leaves a single BgMusic object.
		Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(BgMusic)));
		// Splitting on the phrase gives one more piece than it has occurrences, so 1 here means
		// the music started only once.
		Assert.Equal(1, shown.Split("music ZapBeat plays").Length - 1);
		Assert.True(GameObject.Find("ZapBeat").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void MusicSettingOneStopsTheMusicAtStart() {
		// A saved value of 1 means music is off, so the music stops at start.
		PlayerPrefs.SetInt("isMusicOn", 1);
		Assert.Contains("music ZapBeat stopped", Start("wait 0.1"));
		Assert.False(GameObject.Find("ZapBeat").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void MusicTogglePausesAndResumesAndIsSaved() {
		Start("click MainButtons.BtSettings");
		// Each click flips the music: the first pauses it and saves 1, the second resumes it and
		// saves 0.
		Assert.Equal("music ZapBeat paused\n", Do("click MusicBt.BtMusic"));
		Assert.Equal("music off", TextOf("MusicBtText"));
		Assert.Equal(1, PlayerPrefs.GetInt("isMusicOn"));
		Assert.Equal("music ZapBeat plays\n", Do("click MusicBt.BtMusic"));
		Assert.Equal("music on", TextOf("MusicBtText"));
		Assert.Equal(0, PlayerPrefs.GetInt("isMusicOn"));
	}

	[Fact]
	public void SoundToggleLabelsAndSaves() {
		Start("click MainButtons.BtSettings", "wait 0.1");
		Assert.Equal("sound on", TextOf("SoundBtText"));
		Do("click SoundBt.BtSound");
		Assert.Equal("sound off", TextOf("SoundBtText"));
		Assert.Equal(1, PlayerPrefs.GetInt("isSoundOn"));
	}

	[Fact]
	public void ResetScoreClearsScoresAndFallsBackToSetOne() {
		PlayerPrefs.SetInt("bestScore", 50);
		PlayerPrefs.SetInt("totalScore", 900);
		PlayerPrefs.SetInt("selectedSet", 3);
		Start("click MainButtons.BtSettings", "click SettingsButtons.BtResetScore");
		// The three values are checked together by their sum.
		Assert.Equal(0, PlayerPrefs.GetInt("bestScore") + PlayerPrefs.GetInt("totalScore") + PlayerPrefs.GetInt("selectedSet"));
		Do("click SettingsButtons.BtBack", "click MainButtons.BtPlay", "wait 0.1");
		// The idle sprite of set 1 shows that play falls back to set 1, and 1 is then saved.
		Assert.Equal("panda1_5_idle", SpriteOf("Panda"));
		Assert.Equal(1, PlayerPrefs.GetInt("selectedSet"));
	}

	[Fact]
	public void StoreLinksOpenMarketUrls() {
		string shown = Start("click MainButtons.BtSettings", "click SettingsButtons.BtRateMe", "click SettingsButtons.BtMoreGames");
		Assert.Contains("open market://details?id=", shown);
		Assert.Contains("open market://search?q=pub:", shown);
	}

	[Fact]
	public void StartActivatesPlayGamesAndAnalytics() {
		string shown = Start("wait 0.1");
		Assert.Contains("Play Games signed in\nanalytics started for ", shown);
		// Social.Active is cast to the Play Games platform to read its signed-in flag.
		Assert.True(((PlayGamesPlatform)Social.Active).authenticated);
	}

	[Fact]
	public void UnsupportedAppStateClientRefusesEveryCall() {
		// The constructor rejects a null message, and both state calls throw
		// NotImplementedException carrying the message given.
		Assert.Throws<ArgumentNullException>(() => new UnsupportedAppStateClient(null));
		var client = new UnsupportedAppStateClient("no states here");
		Assert.Equal("no states here", Assert.Throws<NotImplementedException>(() => client.LoadState(0, null)).Message);
		Assert.Equal("no states here", Assert.Throws<NotImplementedException>(() => client.UpdateState(0, new byte[1], null)).Message);
	}
}
