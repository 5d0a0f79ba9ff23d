// Stand-in for Unity's object model (UnityEngine): objects, game objects, components, behaviours and
// transforms, with only the members that the game's files and the other stand-ins call. Host.cs runs them.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;

		// Copies the object, its children and its components' field values, then wakes the copy.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// The cast to GameObject means a component cannot be copied here, unlike Unity, which
			// clones the component's object.
			GameObject copy = Copy((GameObject)original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.Awaken(copy);
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent) {
			GameObject copy = new GameObject(original.name) { tag = original.tag, layer = original.layer, active = original.active };
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			foreach (Component component in original.components) {
				if (component is Transform) continue;
				Component field_copy = (Component)component.MemberwiseClone();
				field_copy.gameObject = copy;
				if (field_copy is MonoBehaviour behaviour) behaviour.started = false;
				copy.components.Add(field_copy);
			}
			foreach (Transform child in original.transform.children) Copy(child.gameObject, copy.transform);
			return copy;
		}

		// Removed at the end of the frame in which the delay runs out.
		public static void Destroy (Object obj, float t = 0) {
			Host.destroys.Add((obj, Time.time + t));
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool active = true, placed = true, kept;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		public bool activeSelf => active;

		public void SetActive (bool value) {
			// Only the flag changes: no OnEnable or OnDisable is sent, unlike Unity.
			active = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			if (Host.Live(this)) Host.Send(component, "Awake");
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) if (component is T found) return found;
			return null;
		}

		public static GameObject FindWithTag (string tag) {
			// An undefined tag gives null here, while Unity throws; inactive objects are skipped,
			// as in Unity.
			return Host.objects.Find(g => g.tag == tag && Host.Live(g));
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print (object message) {
			Debug.Log(message);
		}

		public void Invoke (string methodName, float time) {
			InvokeRepeating(methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Host.calls.Add(new Host.Call { behaviour = this, method = methodName, at = Time.time + time, every = repeatRate });
		}

		public void CancelInvoke (string methodName) {
			Host.calls.RemoveAll(c => c.behaviour == this && c.method == methodName);
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		Transform parent_transform;
		internal List<Transform> children = new List<Transform>();

		// Keeps the local position and rotation, now relative to the new parent.
		public Transform parent {
			get => parent_transform;
			// Unity's parent setter instead keeps the world position and changes the local one.
			set {
				parent_transform?.children.Remove(this);
				parent_transform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position {
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation {
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 forward => rotation * Vector3.forward;

		public Transform FindChild (string name) {
			return children.Find(c => c.gameObject.name == name);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void LookAt (Vector3 worldPosition) {
			Vector3 d = worldPosition - position;
			float flat = (float)Math.Sqrt(d.x * d.x + d.z * d.z);
			rotation = Quaternion.Euler(-(float)(Math.Atan2(d.y, flat) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}
	}

	public class RequireComponent : Attribute {
		/// <summary>
		/// The attribute does nothing here; Unity adds the required component when this one is
		/// added.
		/// </summary>
		public RequireComponent (Type requiredComponent) { }
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) { }
	}

	public class ExecuteInEditMode : Attribute { }

	public class HideInInspector : Attribute { }
}
