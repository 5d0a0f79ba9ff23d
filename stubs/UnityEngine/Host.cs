// The engine stand-in's host side (not part of Unity): the scene table and the scene's objects; frames that
// run Start, Update, invokes, agents and physics, OnRenderImage, OnGUI, timed destroys and scene loads; taps,
// drags and keys; what each frame draws; the log and the prefs file. The start (example/) and the tests drive it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	// One element that a frame drew: a texture, a button (by its style), a label (by its text) or a slider.
	public class Drawn {
		public string kind, name;
		public Rect rect;
		public Color color;

		public override string ToString () {
			return $"{kind} {name} at {rect.x:0} {rect.y:0} size {rect.width:0} {rect.height:0}" + (color == Color.white ? "" : $" colour {color.r} {color.g} {color.b}");
		}
	}

	public static class Host {
		public static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		public static List<GameObject> objects = new List<GameObject>();
		public static List<Drawn> drawn = new List<Drawn>();
		public static List<string> log = new List<string>();
		public static TextWriter echo;
		public static string prefsFile;
		public static bool quit;
		public static RenderTexture screen;
		internal static List<Call> calls = new List<Call>();
		internal static List<(Object obj, float at)> destroys = new List<(Object, float)>();
		internal static System.Random random = new System.Random();
		internal static string key;
		internal static int next = -1;
		static Vector2? click;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal class Call {
			public MonoBehaviour behaviour;
			public string method;
			public float at, every;
		}

		public static void Reset () {
			scenes.Clear();
			objects.Clear();
			drawn.Clear();
			log.Clear();
			calls.Clear();
			destroys.Clear();
			touching.Clear();
			PlayerPrefs.values.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			Application.loadedLevel = 0;
			next = -1;
			quit = false;
			prefsFile = null;
		}

		// A prefab: an object that fields point at, not placed in the scene, so it gets no messages.
		public static GameObject Prefab (string name) {
			GameObject prefab = new GameObject(name) { placed = false };
			objects.Remove(prefab);
			return prefab;
		}

		public static void Frame (Touch[] touches = null, Vector2? tap = null, string pressed = null) {
			Input.touches = touches ?? new Touch[0];
			click = tap;
			key = pressed;
			Time.deltaTime = Time.timeScale / 60;
			Time.time += Time.deltaTime;
			List<GameObject> live = objects.FindAll(Live);
			foreach (MonoBehaviour b in Behaviours(live)) {
				if (b.started) continue;
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in Behaviours(live)) Send(b, "Update");
			foreach (Call call in calls.ToArray()) {
				if (call.at > Time.time || !calls.Contains(call)) continue;
				if (call.every > 0) call.at += call.every;
				else calls.Remove(call);
				Send(call.behaviour, call.method);
			}
			Move(live);
			foreach (GameObject g in live) {
				if (g.GetComponent<Camera>() == null) continue;
				RenderTexture image = new RenderTexture { name = g.name };
				foreach (Component c in g.components.ToArray()) {
					RenderTexture target = new RenderTexture { name = g.name };
					if (c is MonoBehaviour b && b.enabled && Send(b, "OnRenderImage", image, target)) image = target;
				}
				screen = image;
			}
			drawn.Clear();
			GUI.color = Color.white;
			foreach (MonoBehaviour b in Behaviours(live)) Send(b, "OnGUI");
			foreach (var due in destroys.ToArray()) {
				if (due.at > Time.time) continue;
				destroys.Remove(due);
				Remove(due.obj);
			}
			if (next >= 0) Load();
		}

		static void Move (List<GameObject> live) {
			foreach (GameObject g in live) {
				g.GetComponent<NavMeshAgent>()?.Move();
				Rigidbody body = g.GetComponent<Rigidbody>();
				if (body != null) g.transform.position += body.velocity * Time.deltaTime;
			}
			foreach (GameObject a in live) {
				Collider ca = a.GetComponent<Collider>();
				if (ca == null || a.GetComponent<Rigidbody>() == null) continue;
				foreach (GameObject b in live) {
					Collider cb = b.GetComponent<Collider>();
					if (cb == null || b == a) continue;
					if (Vector3.Distance(a.transform.position, b.transform.position) >= ca.radius + cb.radius) touching.Remove((ca, cb));
					else if (touching.Add((ca, cb))) {
						Message(a, "OnCollisionEnter", new Collision { gameObject = b });
						Message(b, "OnCollisionEnter", new Collision { gameObject = a });
					}
				}
			}
		}

		static void Load () {
			int index = next;
			next = -1;
			foreach (GameObject g in objects.ToArray()) {
				Transform root = g.transform;
				while (root.parent != null) root = root.parent;
				if (!root.gameObject.kept) Remove(g);
			}
			Application.loadedLevel = index;
			Log("load scene " + index);
			scenes[index]();
		}

		static void Remove (Object obj) {
			if (obj is Component component) {
				component.gameObject.components.Remove(component);
				return;
			}
			GameObject g = (GameObject)obj;
			g.placed = false;
			objects.Remove(g);
			calls.RemoveAll(c => c.behaviour.gameObject == g);
			foreach (Transform child in g.transform.children.ToArray()) Remove(child.gameObject);
		}

		internal static bool Live (GameObject g) {
			return g.placed && g.active && (g.transform.parent == null || Live(g.transform.parent.gameObject));
		}

		static IEnumerable<MonoBehaviour> Behaviours (List<GameObject> live) {
			foreach (GameObject g in live) {
				foreach (Component c in g.components.ToArray()) {
					if (c is MonoBehaviour b && b.enabled && g.placed) yield return b;
				}
			}
		}

		internal static void Awaken (GameObject g) {
			foreach (Component c in g.components.ToArray()) Send(c, "Awake");
			foreach (Transform child in g.transform.children) Awaken(child.gameObject);
		}

		static void Message (GameObject g, string message, params object[] args) {
			foreach (Component c in g.components.ToArray()) {
				if (c is MonoBehaviour) Send(c, message, args);
			}
		}

		// Finds a message by name, private ones too; an exception in it is logged and the frame goes on, as in Unity.
		internal static bool Send (Component c, string message, params object[] args) {
			MethodInfo method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return false;
			try {
				method.Invoke(c, args);
			}
			catch (TargetInvocationException e) {
				Log("Exception: " + e.InnerException);
			}
			return true;
		}

		internal static void Draw (string kind, string name, Rect rect) {
			drawn.Add(new Drawn { kind = kind, name = name, rect = rect, color = GUI.color });
		}

		// True for the frame's click inside the rect, once a click.
		internal static bool Clicked (Rect rect) {
			if (click is not Vector2 point || !rect.Contains(point)) return false;
			click = null;
			return true;
		}

		// X and Y count from the top-left: a touch (from the bottom-left) and, in that frame's OnGUI, a click.
		public static void Tap (float x, float y) {
			Frame(new[] { new Touch { position = new Vector2(x, Screen.height - y), phase = TouchPhase.Began } }, new Vector2(x, y));
		}

		// A finger moving from the first point to the second over ten frames.
		public static void Drag (float x1, float y1, float x2, float y2) {
			Vector2 from = new Vector2(x1, Screen.height - y1), step = new Vector2(x2 - x1, y1 - y2) * 0.1f;
			Frame(new[] { new Touch { position = from, phase = TouchPhase.Began } });
			for (int i = 1; i <= 10; i++) Frame(new[] { new Touch { position = from + step * i, deltaPosition = step, phase = TouchPhase.Moved } });
			Frame(new[] { new Touch { position = from + step * 10, phase = TouchPhase.Ended } });
		}

		// A key or button held for one frame.
		public static void Key (string name) {
			Frame(pressed: name);
		}

		public static void Run (float seconds) {
			for (int i = 0; i < seconds * 60 && !quit; i++) Frame();
		}

		public static void Log (string line) {
			log.Add(line);
			echo?.WriteLine(line);
		}

		public static void LoadPrefs (string path) {
			prefsFile = path;
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path)) {
				string[] pair = line.Split('=');
				PlayerPrefs.values[pair[0]] = int.Parse(pair[1]);
			}
		}

		internal static void SavePrefs () {
			if (prefsFile != null) File.WriteAllLines(prefsFile, PlayerPrefs.values.Select(p => p.Key + "=" + p.Value));
		}
	}
}
