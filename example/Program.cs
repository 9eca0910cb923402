// The start: does the host's part that Unity does on a device. It registers the scenes, loads
// "main", then reads commands, one a line, until quit, the end of input or Application.Quit.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	public static void Main() {
		if (int.TryParse(Environment.GetEnvironmentVariable("GAME_SEED"), out int seed)) {
			UnityEngine.Random.seed = seed;
		}
		Start();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null && line != "quit") {
			Command(line);
		}
	}

	public static void Start() {
		Scenes.Register();
		Host.Load("main");
	}

	public static void Command(string line) {
		string[] words = line.Trim().Split(' ');
		switch (words[0]) {
		case "click":
			string[] name = words[1].Split('.');
			Press(() => {
				var script = UnityEngine.Object.FindObjectsOfType(typeof(MonoBehaviour)).FirstOrDefault(s => s.GetType().Name == name[0]);
				if (script == null) {
					Console.WriteLine("no " + name[0] + " here");
				} else {
					script.GetType().GetMethod(name[1]).Invoke(script, null);
				}
			});
			break;
		case "swipe":
			Swipe(words[1]);
			break;
		case "key":
			Input.keys.Add(KeyCode.Escape);
			Press(null);
			break;
		case "wait":
			Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
			break;
		case "show":
			Show();
			break;
		default:
			Console.WriteLine("commands: click Class.Method, swipe left|right|up|down, key escape, wait S, show, quit");
			break;
		}
	}

	/// <summary>One frame with a press in it; a scene it loads is shown after its first frame, as
	/// on a screen.</summary>
	static void Press(Action press) {
		string scene = Host.scene;
		Host.Frame(press);
		if (Host.scene != scene) Host.Frame();
	}

	/// <summary>A drag of 120 pixels from the player's screen point: one touch on Android, the
	/// mouse in the editor.</summary>
	static void Swipe(string direction) {
		var player = (Component)UnityEngine.Object.FindObjectsOfType(typeof(PlayerController)).FirstOrDefault();
		if (player == null) {
			Console.WriteLine("no player here");
			return;
		}
		Vector2 from = Camera.main.WorldToScreenPoint(player.transform.position);
		Vector2 step = direction == "left" ? new Vector2(-60, 0) : direction == "right" ? new Vector2(60, 0)
			: direction == "up" ? new Vector2(0, 60) : new Vector2(0, -60);
		for (int i = 0; i < 4; i++) {
			Vector2 at = from + step * Math.Min(i, 2);
			if (Application.platform == RuntimePlatform.Android) {
				Input.touches.Add(new Touch { phase = i == 0 ? TouchPhase.Began : i == 3 ? TouchPhase.Ended : TouchPhase.Moved, position = at });
			} else {
				Input.mouseHeld = i < 3;
				Input.mousePosition = at;
			}
			Host.Frame();
		}
	}

	/// <summary>The screen, in words: each active object with its position, sprite, text or value.</summary>
	static void Show() {
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType(typeof(Transform))) {
			string line = string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.##}, {2:0.##})", t.name, t.position.x, t.position.y);
			var sprite = t.GetComponent<SpriteRenderer>()?.sprite ?? t.GetComponent<UnityEngine.UI.Image>()?.sprite;
			if (sprite != null) line += " sprite " + sprite.name;
			var text = t.GetComponent<UnityEngine.UI.Text>();
			if (text != null) line += " text \"" + text.text?.Replace("\n", " ") + "\"";
			var slider = t.GetComponent<UnityEngine.UI.Slider>();
			if (slider != null) line += " value " + slider.value;
			Console.WriteLine(line);
		}
	}
}
