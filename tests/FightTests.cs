/*
 * Drives a real game run through the shared GameTest harness: Start and Do feed Program commands
 * and return the lines they printed, while the assertions read sprite names, UI text and static
 * controller fields. EnemyInReach and Drag step Host frames directly, so a test can act at the
 * exact frame an enemy arrives or a touch phase lands. Results such as which enemy type comes
 * first rely on the seeded Random and the per-test saved values set up by GameTest, and every test
 * starts from a play button click.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class FightTests : GameTest {
	/// <summary>
	/// Indexed by enemyType to give the swipe word that kills that enemy; slot 0 is null, so the
	/// tests that use it expect types from 1 to 4.
	/// </summary>
	static readonly string[] Strike = { null, "left", "right", "up", "down" };
	/// <summary>
	/// World point taken as the player's spot, both for measuring reach and as the start of every
	/// drag.
	/// </summary>
	static readonly Vector2 PlayerAt = new Vector2(0, -1);

	static EnemyController[] Enemies() => UnityEngine.Object.FindObjectsOfType(typeof(EnemyController)).Cast<EnemyController>().ToArray();

	/// <summary>
	/// Death is read from the sprite swap to enemyDead, so a dead enemy still counts among the
	/// enemies until it is removed.
	/// </summary>
	static bool IsDead(EnemyController enemy) => enemy.GetComponent<SpriteRenderer>().sprite == enemy.enemyDead;

	/// <summary>Runs frames until a live enemy stands within the strike radius.</summary>
	static EnemyController EnemyInReach() {
		// The 500-frame cap makes a run with no arriving enemy fail with an exception instead of
		// looping forever.
		for (int frame = 0; frame < 500; frame++) {
			var enemy = Enemies().FirstOrDefault(e => !IsDead(e) && Vector2.Distance(e.transform.position, PlayerAt) < 1.5f);
			if (enemy != null) return enemy;
			Host.Frame();
		}
		throw new InvalidOperationException("no enemy came");
	}

	/// <summary>One touch from the player's screen point, moved by dx, dy pixels.</summary>
	static void Drag(float dx, float dy) {
		// The touch starts at the player's screen position, so the offsets alone decide the swipe.
		Vector3 from = Camera.main.WorldToScreenPoint(PlayerAt);
		// Began sits at the start point, while Moved and Ended both sit at the full offset. Each
		// phase gets its own frame, so the game sees them one at a time.
		foreach (var (phase, part) in new[] { (TouchPhase.Began, 0), (TouchPhase.Moved, 1), (TouchPhase.Ended, 1) }) {
			Input.touches.Add(new Touch { phase = phase, position = new Vector2(from.x + dx * part, from.y + dy * part) });
			Host.Frame();
		}
	}

	[Fact]
	public void BackgroundLoadsOneNumberedSetOfArt() {
		Start("click MainButtons.BtPlay", "wait 0.1");
		// The part of the name after its first two characters is the set number, so "bg3" gives
		// "3", which the grass and platform sprites must share.
		string number = SpriteOf("bg").Substring(2);
		Assert.Matches("^[1-4]$", number);
		Assert.Equal("grass" + number, SpriteOf("grass"));
		Assert.Equal("platform" + number, SpriteOf("platform"));
	}

	[Theory]
	[InlineData(RuntimePlatform.Android)]
	[InlineData(RuntimePlatform.WindowsEditor)]
	public void MatchingSwipeKillsTheEnemyInReachWhichFliesOffAndIsRemoved(RuntimePlatform platform) {
		Application.platform = platform;
		Start("click MainButtons.BtPlay");
		var enemy = EnemyInReach();
		string shown = Do("swipe " + Strike[enemy.enemyType]);
		Assert.True(IsDead(enemy));
		Assert.EndsWith("_" + Strike[enemy.enemyType], SpriteOf("Panda"));
		// One hit line and then one swish line, each ending in 1 or 2, and nothing else.
		Assert.Matches("^sound hit[12]\nsound swish[12]\n$", shown);
		Assert.Equal(1, ScoreController.currentScore);
		// +3, less at most one drain step during the swipe.
		Assert.InRange(PowerController.currentPower, 2, 3);
		Assert.Equal("1", TextOf("CurrentScore"));
		Assert.NotNull(Find<HitSplash>());
		Do("wait 0.2");
		Assert.Null(Find<HitSplash>());
		// After 0.2 s the killed enemy is already more than 3 units away, before it is removed at
		// the later check.
		Assert.True(Vector2.Distance(enemy.transform.position, PlayerAt) > 3);
		Do("wait 1");
		Assert.DoesNotContain(enemy, Enemies());
	}

	[Fact]
	public void TheLongerAxisPicksTheDirectionAndAShortDragStrikesNothing() {
		Start("click MainButtons.BtPlay", "wait 0.1");
		// A 10 by 5 pixel drag is too short: the panda stays idle and nothing is printed.
		Drag(10, 5);
		Assert.Equal("panda1_5_idle", SpriteOf("Panda"));
		Assert.Equal("", Do());
		// Here x is 80 and y is 40, so the longer axis is x and the strike goes right.
		Drag(80, 40);
		Assert.Equal("panda1_3_right", SpriteOf("Panda"));
		Do("wait 0.5");
		// Here the y offset of -80 is longer than x, and screen y grows upward, so the strike goes
		// down.
		Drag(40, -80);
		Assert.Equal("panda1_1_down", SpriteOf("Panda"));
		Do("wait 0.5");
		Drag(-40, 80);
		Assert.Equal("panda1_4_up", SpriteOf("Panda"));
	}

	[Fact]
	public void AWrongSwipeMissesAndKillsNothing() {
		Start("click MainButtons.BtPlay");
		var enemy = EnemyInReach();
		// In Strike only type 1 maps to "left", so this always picks a direction that does not
		// match the enemy.
		string wrong = enemy.enemyType == 1 ? "right" : "left";
		Assert.Matches("^sound swish[12]\n$", Do("swipe " + wrong));
		Assert.False(IsDead(enemy));
		Assert.Equal(0, ScoreController.currentScore);
		Assert.NotNull(Find<MissHit>());
		Do("wait 0.25");
		Assert.Null(Find<MissHit>());
	}

	[Fact]
	public void EnemiesWaitOutTheGraceThenStepInEveryEnemySpeed() {
		// No enemy exists at 3.3 s and exactly one exists 0.1 s later, spawned about 4 units away.
		Start("click MainButtons.BtPlay", "wait 3.3");
		Assert.Empty(Enemies());
		Do("wait 0.1");
		var enemy = Assert.Single(Enemies());
		Assert.Equal(4, Vector2.Distance(enemy.transform.position, PlayerAt), 2);
		// The distance runs 4, then 2.7, then 1.4, then 0.1, which is steps of about 1.3 taken
		// 0.56 s and then 0.36 s apart.
		foreach (var (wait, distance) in new[] { ("0.56", 2.7), ("0.36", 1.4), ("0.36", 0.1) }) {
			Do("wait " + wait);
			Assert.Equal(distance, Vector2.Distance(enemy.transform.position, PlayerAt), 0.1);
		}
		Assert.Equal(4, Enemies().Length);
	}

	[Fact]
	public void EnemySpeedRampsWithTime() {
		Start("click MainButtons.BtPlay", "wait 0.1");
		// The spawner is turned off so that no enemy reaches the player while the clock runs.
		GameObject.Find("EnemySpawner").SetActive(false);
		Assert.Equal(0.35f, GameController.enemySpeed);
		Do("wait 11");
		Assert.Equal(0.34f, GameController.enemySpeed);
		Do("wait 10");
		Assert.Equal(0.32f, GameController.enemySpeed);
	}

	[Fact]
	public void AnEnemyLeftAloneKillsThePlayerAndTheScoreSceneFollows() {
		// A total of 10 is saved first, so the single kill should leave it at 11.
		PlayerPrefs.SetInt("totalScore", 10);
		Start("click MainButtons.BtPlay");
		var enemy = EnemyInReach();
		// The first enemy is killed so that the player dies to a later one.
		Do("swipe " + Strike[enemy.enemyType]);
		string shown = "";
		while (!PlayerController.isDead) shown += Do("wait 0.02");
		shown += Do("wait 0.5");
		Assert.Contains("sound gameOver", shown);
		Assert.Equal("panda1_0_dead", SpriteOf("Panda"));
		Assert.True(GameObject.Find("Panda").transform.position.magnitude > 5);
		Assert.NotEqual(0, GameObject.Find("Panda").transform.rotation.eulerAngles.z);
		Assert.True(ShakeCamera.shake > 0);
		Assert.NotEqual(0, Camera.main.transform.position.magnitude);
		// The score scene loads between 1.4 s and 1.6 s after these waits, and both scores are
		// saved before it loads.
		Assert.DoesNotContain("scene score", Do("wait 1.4"));
		Assert.Equal((1, 11), (PlayerPrefs.GetInt("currentScore"), PlayerPrefs.GetInt("totalScore")));
		Assert.Contains("scene score", Do("wait 0.2"));
	}

	[Fact]
	public void SoundOffSilencesTheFight() {
		// A value of 1 for isSoundOn turns sound off, as the empty output below shows.
		PlayerPrefs.SetInt("isSoundOn", 1);
		Start("click MainButtons.BtPlay");
		var enemy = EnemyInReach();
		Assert.Equal("", Do("swipe " + Strike[enemy.enemyType]));
		Assert.DoesNotContain("sound", Do("wait 3"));
	}

	[Fact]
	public void PowerDrainsAndAtOneHundredTheSuperSkillKillsEveryEnemy() {
		Start("click MainButtons.BtPlay");
		var enemy = EnemyInReach();
		// Power is set to 99 so that the +3 from this kill reaches the super skill.
		PowerController.currentPower = 99;
		string shown = Do("swipe " + Strike[enemy.enemyType], "wait 0.04");
		Assert.Contains("sound shuriken", shown);
		Assert.Equal("panda1_6_skill", SpriteOf("Panda"));
		Assert.All(Enemies(), e => Assert.True(IsDead(e)));
		Assert.NotNull(Find<ParticleController>());
		Do("wait 1");
		Assert.Null(Find<ParticleController>());
		Assert.False(PowerController.isSuperSkillActivated);
		// With the skill over, power drains from 5 to 0 within 1.5 s.
		PowerController.currentPower = 5;
		Do("wait 1.5");
		Assert.Equal(0, PowerController.currentPower);
	}

	[Fact]
	public void TheHintAndTheStreakArePassing() {
		Start("wait 1");
		// The streak sits near x = 1 after one second, compared after rounding to one decimal.
		Assert.Equal(1, GameObject.Find("Streak").transform.position.x, 1);
		// The hint appears 2.9 s after play is clicked and is gone 0.2 s later.
		Do("click MainButtons.BtPlay", "wait 2.9");
		Assert.NotNull(Find<Info>());
		Do("wait 0.2");
		Assert.Null(Find<Info>());
	}
}
