// Stand-in for the Unity engine (UnityEngine), which cannot be had here: a plain replacement with only the
// members that the game's scripts, the example and the tests call. Objects have a name, a position and their
// components; there is no rendering, physics or sound. SceneManagement.SceneManager runs the frames.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum KeyCode { None, Escape }

	public class GameObject {
		internal readonly List<Component> components = new List<Component>();
		public string name;
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf = true;
		public readonly Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			SceneManager.Objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () {
			foreach (Component component in components)
				if (component is T found)
					return found;
			return default(T);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return SceneManager.Objects.Find(g => g.tag == tag && g.activeInHierarchy);
		}

		public void SendMessage (string methodName, SendMessageOptions options) {
			if (!Send(methodName) && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException(name, methodName);
		}

		// Calls the method on each script of this object that has it; true when one had it.
		internal bool Send (string methodName, params object[] args) {
			bool received = false;
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour script)
					received |= script.Send(methodName, args);
			return received;
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke (string methodName, float time) {
			SceneManager.invokes.Add(new SceneManager.Timer { script = this, method = methodName, due = Time.time + time });
		}

		// As in Unity, the coroutine runs at once up to its first yield.
		public void StartCoroutine (string methodName) {
			SceneManager.Routine routine = new SceneManager.Routine { script = this, method = methodName };
			routine.steps = (System.Collections.IEnumerator)GetType().GetMethod(methodName).Invoke(this, null);
			SceneManager.routines.Add(routine);
			routine.Step();
		}

		public void StopCoroutine (string methodName) {
			SceneManager.routines.RemoveAll(r => r.script == this && r.method == methodName);
		}

		internal bool Send (string methodName, params object[] args) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			method.Invoke(this, args);
			return true;
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	// Positions only: a child's world position is its parent's plus its own offset; rotation is kept, not applied.
	public class Transform : Component {
		public Transform parent { get; private set; }
		public Vector3 localPosition;
		public Vector3 eulerAngles;
		public Vector3 forward;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void SetParent (Transform newParent) {
			Vector3 world = position;
			parent = newParent;
			position = world;
		}

		public void LookAt (Transform target) {
			forward = (target.position - position).normalized;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public Vector3 normalized { get { return magnitude > 0 ? this * (1 / magnitude) : this; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color yellow { get { return new Color(1, 1, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		public static Color cyan { get { return new Color(0, 1, 1, 1); } }
	}

	public class Material {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class MeshRenderer : Component {
		public Material[] materials;
	}

	// An axis-aligned box of this size around the object's position; every collider here is a trigger.
	public class Collider : Behaviour {
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class BoxCollider : Collider {
	}

	public class CharacterController : Behaviour {
		public void Move (Vector3 motion) {
			transform.position = transform.position + motion;
		}
	}

	public class Animator : Behaviour {
		public readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

		public void SetBool (string name, bool value) {
			parameters[name] = value;
		}
	}

	// No art: playing a clip changes nothing.
	public class Animation : Behaviour {
		public void Play (string animation) {
		}
	}

	public class AudioClip {
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	// Kept in memory for the run; a missing key reads 0.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt (string key) {
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static void DeleteAll () {
			values.Clear();
		}
	}

	public static class Time {
		public static float timeScale = 1;
		// Scaled: both stand still while timeScale is 0.
		public static float deltaTime { get; internal set; }
		internal static float time;
	}

	public static class Input {
		internal static KeyCode down;

		public static bool GetKeyDown (KeyCode key) {
			return key == down;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	public class AsyncOperation {
	}

	public static class Application {
		public static event Action quitting;

		// The scene is loaded at the end of the frame, as in Unity.
		public static void LoadLevel (int index) {
			SceneManager.pending = index;
		}

		public static AsyncOperation LoadLevelAsync (int index) {
			LoadLevel(index);
			return new AsyncOperation();
		}

		// There is no browser: the address is logged.
		public static void OpenURL (string url) {
			Debug.Log("OpenURL " + url);
		}

		public static void Quit () {
			if (quitting != null)
				quitting();
		}
	}
}

namespace UnityEngine.UI {

	public class Slider : MonoBehaviour {
		public float value;
	}
}
