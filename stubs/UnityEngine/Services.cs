// Stand-in for Unity's engine services (UnityEngine): time, screen, touch and key input, the immediate GUI,
// PlayerPrefs, Application, audio, animation, navigation, physics and rendering, as far as the game's files
// and the other stand-ins call them. Nothing is drawn or played: the host records and logs it.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Screen {
		public static int width = 800, height = 480;
	}

	public enum KeyCode { Delete = 127 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	// Positions count from the bottom-left, as on a phone.
	public struct Touch {
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
		public int fingerId;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;

		public static bool GetKeyDown (KeyCode key) => Host.key == key.ToString();

		public static bool GetButton (string buttonName) => Host.key == buttonName;
	}

	public class Texture2D : Object { }

	public class Font : Object { }

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public string name;
		public int fontSize;
		public Font font;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	// Rects count from the top-left. Each element is recorded in the host's list of the frame.
	public static class GUI {
		public static GUISkin skin;
		public static Color color = Color.white;

		public static void DrawTexture (Rect position, Texture2D image) {
			Host.Draw("texture", image?.name, position);
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			Host.Draw("button", style.name, position);
			return Host.Clicked(position);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Host.Draw("label", text, position);
		}

		public static float VerticalSlider (Rect position, float value, float topValue, float bottomValue) {
			Host.Draw("slider", value.ToString(), position);
			return value;
		}
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, int> values = new Dictionary<string, int>();

		public static bool HasKey (string key) => values.ContainsKey(key);

		public static int GetInt (string key) => values.GetValueOrDefault(key);

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static void DeleteAll () {
			values.Clear();
		}

		public static void Save () {
			Host.SavePrefs();
		}
	}

	public static class Application {
		public static int targetFrameRate, loadedLevel;

		// The scene loads at the end of the frame, as in Unity.
		public static void LoadLevel (int index) {
			Host.next = index;
		}

		public static void OpenURL (string url) {
			Host.Log("open URL " + url);
		}

		public static void Quit () {
			Host.Log("quit");
			Host.quit = true;
		}
	}

	public static class Random {
		public static int Range (int min, int max) => Host.random.Next(min, max);
	}

	public static class Resources {
		// Nothing is shipped.
		public static Object Load (string path) => null;
	}

	public static class Debug {
		public static void Log (object message) {
			Host.Log("" + message);
		}
	}

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Behaviour {
		public float volume = 1, pitch = 1;

		public void PlayOneShot (AudioClip clip) {
			Host.Log("play " + clip.name + " at pitch " + pitch);
		}
	}

	public enum PlayMode { StopSameLayer, StopAll = 4 }

	public class Animation : Behaviour {
		public string clip;

		public void Play (string animation, PlayMode mode) {
			clip = animation;
		}

		public void CrossFade (string animation) {
			clip = animation;
		}
	}

	// Moves its object straight toward its destination at its speed each frame, until stopped.
	public class NavMeshAgent : Behaviour {
		public float speed = 3.5f;
		Vector3 goal;
		internal bool going;

		public Vector3 destination {
			get => goal;
			set { goal = value; going = true; }
		}

		public void Stop () {
			going = false;
		}

		internal void Move () {
			if (!going) return;
			Vector3 way = goal - transform.position;
			float step = speed * Time.deltaTime;
			transform.position = way.magnitude <= step ? goal : transform.position + way.normalized * step;
		}
	}

	// A sphere around its object's position.
	public class Collider : Component {
		public float radius = 0.5f;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class Collision {
		public GameObject gameObject;
	}

	public struct RaycastHit {
		public Transform transform;
		public float distance;
	}

	public static class Physics {
		// The nearest collider that the ray enters within maxDistance; one that holds the origin, or whose object is
		// on layer 2 ("Ignore Raycast"), is passed over.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit { distance = maxDistance };
			direction = direction.normalized;
			foreach (GameObject g in Host.objects.FindAll(Host.Live)) {
				Collider collider = g.GetComponent<Collider>();
				if (collider == null || g.layer == 2) continue;
				Vector3 to = g.transform.position - origin;
				float along = Vector3.Dot(to, direction), off = Vector3.Dot(to, to) - along * along;
				float enter = along - (float)Math.Sqrt(Math.Max(0, collider.radius * collider.radius - off));
				if (off <= collider.radius * collider.radius && enter >= 0 && enter <= hitInfo.distance)
					hitInfo = new RaycastHit { transform = g.transform, distance = enter };
			}
			return hitInfo.transform != null;
		}
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;
	}

	public class Shader : Object { }

	public class Material : Object {
		public Shader shader;
		Dictionary<string, object> values = new Dictionary<string, object>();

		public Material (Shader shader) {
			this.shader = shader;
		}

		public void SetFloat (string name, float value) {
			values[name] = value;
		}

		public float GetFloat (string name) => (float)values[name];

		public void SetVector (string name, Vector2 value) {
			values[name] = value;
		}

		public Vector2 GetVector (string name) => (Vector2)values[name];
	}

	public class RenderTexture : Object {
		public Material drawnBy;
	}

	public static class Graphics {
		public static void Blit (RenderTexture source, RenderTexture dest, Material mat) {
			dest.drawnBy = mat;
		}
	}
}
