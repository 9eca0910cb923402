// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): not Unity's code, but the objects,
// components, lifecycle, scenes, time, input, physics and assets that src/ calls, written from its
// callers. Host is the host-facing side that example/ and tests/ drive: scene builders, frames.
// A rotation is kept as its Euler angles; a Collider2D is a circle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// Marks the object and its children destroyed, taken out at the end of the frame; a
		/// component passed here fails the cast, unlike Unity, which then removes just that
		/// component.
		/// </summary>
		public static void Destroy(Object obj) {
			foreach (var g in ((GameObject)obj).Tree(false)) g.destroyed = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Components are shallow copies, so a field pointing at the original or its children
			// still points there in the copy, unlike Unity, which redirects such references to the
			// copied objects.
			var copy = (original as GameObject ?? ((Component)original).gameObject).Copy(null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.Enable(copy);
			return original is Component c ? copy.GetComponent(c.GetType()) : copy;
		}

		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }

		public static Object[] FindObjectsOfType(Type type) => Host.Live<Component>().Where(type.IsInstanceOfType).ToArray();
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool active = true, kept, destroyed;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.live.Add(this);
		}

		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Deactivating sends no OnDisable here, unlike Unity; activating again sends OnEnable to
		/// each script in the active tree, but Awake only to scripts that have not had it.
		/// </summary>
		public void SetActive(bool value) {
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) Host.Enable(this);
		}

		/// <summary>
		/// Unlike Unity, which runs Awake and OnEnable during AddComponent on an active object, the
		/// new script here waits for Host.Enable, from a scene load or Instantiate.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public static GameObject Find(string name) => Host.live.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		/// <summary>This object, then its children depth first.</summary>
		internal IEnumerable<GameObject> Tree(bool activeOnly) {
			if (activeOnly && !activeInHierarchy) return Enumerable.Empty<GameObject>();
			return new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree(activeOnly)));
		}

		internal GameObject Copy(Transform parent) {
			var copy = new GameObject(name) { tag = tag, active = active };
			copy.transform.parent = parent;
			copy.transform.position = transform.position;
			foreach (var c in components.Skip(1)) {
				var clone = c.Clone();
				clone.gameObject = copy;
				clone.awoken = clone.started = false;
				copy.components.Add(clone);
			}
			foreach (var child in transform.children) child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool awoken, started;

		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Animation animation => GetComponent<Animation>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponentInChildren<T>() where T : Component => GetComponentsInChildren<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() where T : Component =>
			gameObject.Tree(true).SelectMany(g => g.components.OfType<T>()).ToArray();

		internal Component Clone() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour {
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Transform : Component {
		Vector3 pos;
		Transform parentTransform;
		public Quaternion rotation = Quaternion.identity;
		public readonly List<Transform> children = new List<Transform>();

		public Vector3 position {
			get => pos;
			set {
				foreach (var c in children) c.position += value - pos;
				pos = value;
			}
		}

		public Vector3 localPosition {
			get => parent == null ? pos : pos - parent.pos;
			set => position = parent == null ? value : parent.pos + value;
		}

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public void Rotate(Vector3 eulerAngles) { rotation.eulerAngles += eulerAngles; }
	}

	/// <summary>The host's part: scene builders, the frame loop and scene loads.</summary>
	public static class Host {
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static bool quit;
		public static string scene;
		internal static List<GameObject> live = new List<GameObject>();
		static string pending;
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		/// <summary>Forgets every object and input, for a fresh start of the game.</summary>
		public static void Reset() {
			live.Clear();
			touching.Clear();
			pending = scene = null;
			quit = false;
			Time.time = 0;
			Input.Reset();
			Application.platform = RuntimePlatform.Android;
			Social.Active = null;
		}

		/// <summary>Takes an object out of the scene, so that only Instantiate copies it.</summary>
		public static GameObject Prefab(GameObject go) {
			foreach (var g in go.Tree(false)) live.Remove(g);
			return go;
		}

		internal static void LoadLevel(string name) { pending = name; }

		/// <summary>Destroys all but the kept objects and builds the named scene.</summary>
		public static void Load(string name) {
			Console.WriteLine("scene " + name);
			scene = name;
			Remove(g => !g.kept || g.destroyed);
			int before = live.Count;
			scenes[name]();
			foreach (var g in live.Skip(before).Where(g => g.transform.parent == null).ToList()) Enable(g);
		}

		/// <summary>Takes the objects out of the scene, calling OnDestroy on their scripts.</summary>
		static void Remove(Predicate<GameObject> goes) {
			foreach (var g in live.FindAll(goes)) SendMessage(g, "OnDestroy");
			live.RemoveAll(goes);
		}

		internal static void Enable(GameObject go) {
			foreach (var g in go.Tree(true)) {
				foreach (var c in g.components.ToList()) {
					if (g.destroyed) break;
					if (!c.awoken) {
						c.awoken = true;
						Send(c, "Awake");
					}
					Send(c, "OnEnable");
				}
			}
		}

		internal static IEnumerable<T> Live<T>() => live.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>());

		static void Send(Component c, string method, params object[] args) {
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && m.GetParameters().Length == args.Length) m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		/// <summary>Calls a method on every script of an object, as an animation event or a trigger does.</summary>
		internal static void SendMessage(GameObject go, string method, params object[] args) {
			foreach (var c in go.components.ToList()) Send(c, method, args);
		}

		static void Each(string method) {
			foreach (var c in Live<Component>().ToList()) {
				if (c.started && c.gameObject.activeInHierarchy) Send(c, method);
			}
		}

		/// <summary>One frame: Start, FixedUpdate, trigger checks, then what the host does in it
		/// (a button press), Update, and at its end the destroys and a pending scene load.</summary>
		public static void Frame(Action during = null) {
			Time.time += Time.deltaTime;
			foreach (var c in Live<Component>().Where(c => !c.started).ToList()) {
				if (!c.gameObject.activeInHierarchy) continue;
				c.started = true;
				Send(c, "Start");
			}
			Each("FixedUpdate");
			Triggers();
			during?.Invoke();
			Each("Update");
			Input.EndFrame();
			Remove(g => g.destroyed);
			if (pending != null) {
				string name = pending;
				pending = null;
				Load(name);
			}
		}

		/// <summary>Runs the frames of that many seconds, or until the game quits.</summary>
		public static void Run(float seconds) {
			for (int i = 0; i < Math.Round(seconds / Time.deltaTime) && !quit; i++) Frame();
		}

		/// <summary>
		/// Only OnTriggerEnter2D is sent, never Stay or Exit, and every collider counts as a
		/// trigger with no Rigidbody2D needed, unlike Unity's 2D triggers.
		/// </summary>
		static void Triggers() {
			var colliders = Live<Collider2D>().ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					var (a, b) = (colliders[i], colliders[j]);
					if (Vector2.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					SendMessage(a.gameObject, "OnTriggerEnter2D", b);
					SendMessage(b.gameObject, "OnTriggerEnter2D", a);
				}
			}
			touching = now;
		}
	}

	public static class Time {
		/// <summary>
		/// Every frame here lasts exactly 0.02 s and runs FixedUpdate once, where Unity's frame
		/// time varies and FixedUpdate may run zero or several times a frame.
		/// </summary>
		public static float deltaTime = 0.02f;
		public static float time;
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static int seed { set { random = new System.Random(value); } }

		public static int Range(int min, int max) => max > min ? random.Next(min, max) : min;

		public static float Range(float min, float max) => min + (max - min) * random.Next(16777217) / 16777216f;

		public static Vector3 insideUnitSphere {
			get {
				Vector3 v;
				do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.magnitude > 1);
				return v;
			}
		}
	}

	public static class Mathf {
		public static float Abs(float f) => Math.Abs(f);

		public static float SmoothStep(float from, float to, float t) {
			t = Math.Clamp(t, 0f, 1f);
			t = -2f * t * t * t + 3f * t * t;
			return to * t + from * (1f - t);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public float magnitude => (float)Math.Sqrt(x * x + y * y);
		public Vector2 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : new Vector2(0, 0);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static float Distance(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y).magnitude;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 back => new Vector3(0, 0, -1);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion identity => new Quaternion();
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
	}

	public enum RuntimePlatform { WindowsPlayer, WindowsEditor, Android }

	public static class Application {
		/// <summary>Android, the game's target, unless the host sets another.</summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;

		public static bool isEditor => platform == RuntimePlatform.WindowsEditor;

		public static void LoadLevel(string name) { Host.LoadLevel(name); }

		/// <summary>
		/// Stops the host loop on every platform here, while Unity ignores Application.Quit in the
		/// editor.
		/// </summary>
		public static void Quit() {
			Host.quit = true;
			Console.WriteLine("quit");
		}

		public static void OpenURL(string url) { Console.WriteLine("open " + url); }
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static int width = 800, height = 480;
		public static int sleepTimeout = -2;
	}

	/// <summary>Kept in a plain text file named by the PLAYERPREFS variable, so values survive a
	/// restart.</summary>
	public static class PlayerPrefs {
		static string path;
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values() {
			string file = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? Path.Combine(Path.GetTempPath(), "playerprefs.txt");
			if (file != path) {
				path = file;
				values = File.Exists(file)
					? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
					: new Dictionary<string, int>();
			}
			return values;
		}

		public static int GetInt(string key, int defaultValue = 0) => Values().TryGetValue(key, out int v) ? v : defaultValue;

		/// <summary>
		/// Each changed value is written to the file at once, where Unity writes on quit or on
		/// PlayerPrefs.Save.
		/// </summary>
		public static void SetInt(string key, int value) {
			if (Values().TryGetValue(key, out int saved) && saved == value) return;
			values[key] = value;
			File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	/// <summary>Reads the Resources/ folder of placeholder images beside the program.</summary>
	public static class Resources {
		static string Root(string path) => Path.Combine(AppContext.BaseDirectory, "Resources", path);

		/// <summary>
		/// Any asset type is found only when a .png file of that path exists, and it carries just a
		/// name, unlike Unity, which loads the asset's content.
		/// </summary>
		public static T Load<T>(string path) where T : Object, new() =>
			File.Exists(Root(path) + ".png") ? new T { name = Path.GetFileName(path) } : null;

		public static T[] LoadAll<T>(string path) where T : Object, new() {
			if (!Directory.Exists(Root(path))) return new[] { Load<T>(path) }.Where(a => a != null).ToArray();
			return Directory.GetFiles(Root(path)).OrderBy(f => f, StringComparer.Ordinal)
				.Select(f => new T { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
		}
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class SpriteRenderer : Behaviour {
		public Sprite sprite;
		public int sortingOrder;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play() { Music(true, "plays"); }
		public void Pause() { Music(false, "paused"); }
		public void Stop() { Music(false, "stopped"); }

		void Music(bool playing, string what) {
			isPlaying = playing;
			Console.WriteLine($"music {name} {what}");
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Console.WriteLine("sound " + clip.name); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>Fed by the host before each frame; touches and keys last that frame.</summary>
	public static class Input {
		public static readonly List<Touch> touches = new List<Touch>();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool mouseHeld;
		public static Vector3 mousePosition;
		static bool mouseWasHeld;

		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseHeld && !mouseWasHeld;
		public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
		public static bool GetMouseButtonUp(int button) => button == 0 && !mouseHeld && mouseWasHeld;
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

		internal static void EndFrame() {
			mouseWasHeld = mouseHeld;
			touches.Clear();
			keys.Clear();
		}

		internal static void Reset() {
			EndFrame();
			mouseHeld = mouseWasHeld = false;
		}
	}

	/// <summary>An orthographic camera over a screen of Screen.width by Screen.height pixels.</summary>
	public class Camera : Behaviour {
		public float orthographicSize = 5;

		public static Camera main => Host.Live<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

		float UnitsPerPixel => 2 * orthographicSize / Screen.height;

		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(
			transform.position.x + (p.x - Screen.width / 2f) * UnitsPerPixel,
			transform.position.y + (p.y - Screen.height / 2f) * UnitsPerPixel, p.z);

		public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(
			Screen.width / 2f + (p.x - transform.position.x) / UnitsPerPixel,
			Screen.height / 2f + (p.y - transform.position.y) / UnitsPerPixel, p.z);
	}

	public class Collider2D : Behaviour {
		public float radius = 0.5f;
	}

	public static class Physics2D {
		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius) =>
			Host.Live<Collider2D>().Where(c => Vector2.Distance(point, c.transform.position) <= radius + c.radius).ToArray();
	}

	/// <summary>Plays when its object is enabled and fires its events, pairs of time and method
	/// name, on the object's scripts.</summary>
	public class Animation : Behaviour {
		public (float time, string method)[] events = new (float, string)[0];
		protected bool playAutomatically = true;
		float elapsed = -1;

		protected void OnEnable() {
			if (playAutomatically) Play();
		}

		protected void Play() { elapsed = 0; }

		public void Stop() { elapsed = -1; }

		protected void Update() {
			if (elapsed < 0) return;
			float from = elapsed;
			elapsed += Time.deltaTime;
			foreach (var e in events.Where(e => e.time > from && e.time <= elapsed).ToList()) Host.SendMessage(gameObject, e.method);
			if (elapsed >= 0 && events.All(e => e.time <= elapsed)) Stop();
		}
	}

	/// <summary>Plays its events when its trigger is set.</summary>
	public class Animator : Animation {
		public string trigger;

		public Animator() { playAutomatically = false; }

		public void SetTrigger(string name) {
			if (name == trigger) Play();
		}
	}

	public class ParticleSystem : Component {
		public float duration = 1;
		float startTime;

		void OnEnable() { startTime = Time.time; }

		/// <summary>
		/// Alive for duration seconds after its object is enabled, with no Play, Stop or particles
		/// counted, unlike Unity, which tracks emission and living particles.
		/// </summary>
		public bool IsAlive() => Time.time - startTime < duration;
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class Slider : Behaviour {
		/// <summary>
		/// Keeps any value, unlike Unity's Slider, which clamps value to its minimum and maximum, 0
		/// and 1 by default.
		/// </summary>
		public float value;
	}
}
