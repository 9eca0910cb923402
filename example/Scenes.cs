// The scenes and prefabs, built from the game's own scripts as the Unity editor would have placed
// them. The art and sounds are named placeholders; the placement makes the fight playable.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>
	/// Positions are world points; a parent only joins the object to the parent's children, so it
	/// moves with that root and is enabled through it when the scene loads.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null) {
		var go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	static T Add<T>(string name, float x = 0, float y = 0) where T : Component, new() => Obj(name, x, y).AddComponent<T>();

	static Sprite Art(string name) => new Sprite { name = name };

	static AudioClip Clip(string name) => new AudioClip { name = name };

	/// <summary>A text object that also runs the given script.</summary>
	static void TextWith<T>(string name, float x, float y) where T : Component, new() {
		Add<Text>(name, x, y).gameObject.AddComponent<T>();
	}

	/// <summary>A button: an image with a child text.</summary>
	static GameObject Button(string name, float x, float y) {
		var go = Obj(name, x, y);
		go.AddComponent<Image>();
		// The text child sits at the button's point and, having a parent, is enabled through the
		// button's object rather than as a root of its own.
		Obj(name + "Text", x, y, go).AddComponent<Text>();
		return go;
	}

	static GameObject Prefab(string name, params (float time, string method)[] events) {
		// Host.Prefab takes the object out of Host.live before its components are added; they
		// still travel, since Instantiate copies every component but the Transform. An Animation
		// is added only when events are given, and it starts playing as soon as a copy is enabled.
		var go = Host.Prefab(Obj(name));
		go.AddComponent<SpriteRenderer>().sprite = Art(name);
		if (events.Length > 0) go.AddComponent<Animation>().events = events;
		return go;
	}

	/// <summary>
	/// Enemy1 to Enemy4 differ only in enemyType and art; the 0.3 radius decides when they touch
	/// other circles, e.g. at 0.3 + 0.5 = 0.8 from the panda's default-radius colliders.
	/// </summary>
	static GameObject Enemy(int type) {
		var go = Prefab("Enemy" + type);
		go.tag = "Enemy";
		go.AddComponent<Collider2D>().radius = 0.3f;
		var enemy = go.AddComponent<EnemyController>();
		enemy.enemyType = type;
		enemy.enemyDead = Art("Enemy" + type + "Dead");
		// From 4 units away: out of reach on the first step, within 1.5 on the second and third,
		// on the player's HP collider on the third.
		enemy.stepSize = 1.3f;
		return go;
	}

	/// <summary>
	/// Only fills Host.scenes; nothing is built until Host.Load or a pending LoadLevel names a
	/// scene, which runs its builder and then enables each new root object.
	/// </summary>
	public static void Register() {
		Host.scenes["main"] = () => {
			var music = Obj("ZapBeat");
			music.AddComponent<AudioSource>().clip = Clip("ZapBeat");
			music.AddComponent<BgMusic>();
			Add<ActivateGP>("ActivateGP");
			Add<UnityAnalyticsIntegration>("UnityAnalyticsIntegration");
			var title = Obj("Title", 0, 2);
			var animator = title.AddComponent<Animator>();
			// The stub's Animator plays only when SetTrigger gets this name; once 0.3 s of frames
			// have passed, it sends PlayHitSounds to every script on Title, TitleAnimation
			// included.
			animator.trigger = "Hit";
			animator.events = new[] { (0.3f, "PlayHitSounds") };
			title.AddComponent<TitleAnimation>().hitClips = new[] { Clip("titleHit1"), Clip("titleHit2") };
			Add<FireHit>("Streak", -9, 2);
			Add<MainButtons>("MainButtons");
			Add<NeverSleep>("NeverSleep");
		};
		Host.scenes["authors"] = () => Add<AuthorsButtons>("AuthorsButtons");
		Host.scenes["settings"] = () => {
			Add<SettingsButtons>("SettingsButtons");
			Button("MusicBt", 0, 1).AddComponent<MusicBt>();
			Button("SoundBt", 0, -1).AddComponent<SoundBt>();
			Add<NeverSleep>("NeverSleep");
		};
		Host.scenes["level1"] = Level1;
		Host.scenes["score"] = () => {
			var sign = Obj("HighScore", 0, 3);
			// This Animation plays as soon as the scene enables the sign and sends EndAnimation to
			// the sign's scripts once 0.5 s, about 25 frames of 0.02 s, has passed.
			sign.AddComponent<Animation>().events = new[] { (0.5f, "EndAnimation") };
			sign.AddComponent<HighScore>().highScoreClip = Clip("highScore");
			var score = Add<Score>("Score");
			score.scoreClip = Clip("count");
			score.highScoreSign = sign;
			TextWith<ScoreCount>("ScoreCount", 0, 1);
			TextWith<BestScoreCount>("BestScoreCount", 0, 0);
			TextWith<TotalScoreCount>("TotalScoreCount", 0, -1);
			Add<ScoreButtons>("ScoreButtons");
			Add<ScoreLevelExit>("ScoreLevelExit");
			Add<Share>("Share");
			Add<Leaderboard>("Leaderboard");
			Add<GoogleMobileAdsDemoScript>("GoogleMobileAdsDemoScript");
		};
		Host.scenes["shop"] = () => {
			Add<ShopController>("ShopController");
			Button("Set1", -4, -3).AddComponent<Set1>();
			var set2 = Button("Set2", -2, -3).AddComponent<Set2>();
			(set2.locked, set2.unlocked) = (Art("locked"), Art("set2"));
			var set3 = Button("Set3", 0, -3).AddComponent<Set3>();
			(set3.locked, set3.unlocked) = (Art("locked"), Art("set3"));
			var set4 = Button("Set4", 2, -3).AddComponent<Set4>();
			(set4.locked, set4.unlocked) = (Art("locked"), Art("set4"));
			var set5 = Button("Set5", 4, -3).AddComponent<Set5>();
			(set5.locked, set5.unlocked) = (Art("locked"), Art("set5"));
			// Index 0 to 4 hold set1 to set5, and index 5 to 8 hold set2Locked to set5Locked: i =
			// 6 gives set(6 - 4)Locked, set2Locked, at index 5.
			Button("ShopImage", 0, 1).AddComponent<ShopImage>().spr = Enumerable.Range(1, 9)
				.Select(i => Art(i <= 5 ? "set" + i : "set" + (i - 4) + "Locked")).ToArray();
			TextWith<ShopBestScore>("ShopBestScore", -3, 4);
			TextWith<ShopTotalScore>("ShopTotalScore", 3, 4);
			Add<ConfirmButton>("ConfirmButton", 0, -4.5f);
		};
	}

	static void Level1() {
		var camera = Obj("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<ShakeCamera>();
		Add<GameController>("GameController").gameOverSound = Clip("gameOver");
		var background = Add<BgController>("Background");
		// The three parts are children of Background at the origin, each with an empty
		// SpriteRenderer; the fields receive them in bg, grass, platform order.
		var parts = new[] { "bg", "grass", "platform" }.Select(part => Obj(part, 0, 0, background.gameObject)).ToArray();
		foreach (var part in parts) part.AddComponent<SpriteRenderer>();
		(background.bg, background.grass, background.platform) = (parts[0], parts[1], parts[2]);
		var panda = Obj("Panda", 0, -1);
		panda.AddComponent<SpriteRenderer>();
		panda.AddComponent<Collider2D>();
		var player = panda.AddComponent<PlayerController>();
		player.hitSounds = new[] { Clip("hit1"), Clip("hit2") };
		player.missSounds = new[] { Clip("swish1"), Clip("swish2") };
		player.hitSplash1 = Prefab("HitSplash1");
		player.hitSplash2 = Prefab("HitSplash2");
		player.hitSplash1.AddComponent<HitSplash>();
		player.hitSplash2.AddComponent<HitSplash>();
		// Each copy plays as soon as Instantiate enables it and, after 0.2 s, sends DestroyMissHit
		// to its scripts, MissHit among them.
		player.missHit = Prefab("MissHit", (0.2f, "DestroyMissHit"));
		player.missHit.AddComponent<MissHit>();
		var hp = Obj("HP", 0, -1, panda);
		hp.AddComponent<Collider2D>();
		hp.AddComponent<HP>();
		Add<FingerController>("FingerController");
		Add<EnemySpawner>("EnemySpawner").enemy = Enumerable.Range(1, 4).Select(Enemy).ToArray();
		// Four removers of radius 4 ring the play area; with an enemy's 0.3 radius, the left one
		// is touched once the enemy's centre comes within 4.3 of (-12, -1), e.g. at (-7.8, -1).
		foreach (var (x, y) in new[] { (-12, -1), (12, -1), (0, 12), (0, -12) }) {
			var remover = Obj("EnemyRemover", x, y);
			remover.AddComponent<Collider2D>().radius = 4;
			remover.AddComponent<EnemyRemover>();
		}
		var power = Add<PowerController>("PowerController");
		power.shurikenSound = Clip("shuriken");
		power.powerSlider = Add<Slider>("PowerSlider", 0, 4);
		// shurikenParticle points at the prefab's own ParticleSystem; Instantiate on that
		// component returns the matching component of the new copy.
		var shuriken = Host.Prefab(Obj("Shuriken"));
		power.shurikenParticle = shuriken.AddComponent<ParticleSystem>();
		shuriken.AddComponent<ParticleController>();
		Add<ScoreController>("ScoreController");
		TextWith<CurrentScore>("CurrentScore", 0, 4.5f);
		var info = Add<Text>("Info", 0, 3);
		// The hint is set before Info is added, so the text is already there when Info's Awake,
		// OnEnable and Start run.
		info.text = "swipe toward an enemy to strike it";
		info.gameObject.AddComponent<Info>();
		Add<NeverSleep>("NeverSleep");
	}
}
