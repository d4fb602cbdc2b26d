// Stand-in for the Unity engine: only what the game's scripts and example/ call, with a plain player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public enum KeyCode { Escape }

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component {
		readonly List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }
		public Vector3 position;
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }
		/// <summary>
		/// The previous parent keeps this transform in its children here, unlike Unity, which moves
		/// it.
		/// </summary>
		public void SetParent (Transform parent) {
			this.parent = parent;
			parent.children.Add(this);
		}
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine (IEnumerator routine) { Engine.Resume(routine); }
	}

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject (string name) {
			this.name = name;
			transform.gameObject = this;
			Engine.objects.Add(this);
		}
		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }
		/// <summary>
		/// Turning an object off sends no OnDisable here, unlike Unity.
		/// </summary>
		public void SetActive (bool value) {
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy) Enable(transform);
		}
		static void Enable (Transform t) {
			if (!t.gameObject.activeSelf) return;
			t.gameObject.SendMessage("OnEnable");
			for (int i = 0; i < t.childCount; i++) Enable(t.GetChild(i));
		}
		/// <summary>
		/// A method that no component has is skipped silently here, unlike Unity's SendMessage,
		/// which by default requires a receiver and logs an error.
		/// </summary>
		public void SendMessage (string method, object value = null) {
			foreach (var component in components.ToList()) Call(component, method, value);
		}
		// A message method is found by name, whatever its access, as the engine finds it.
		internal static void Call (Component component, string method, object value = null) {
			var m = component.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m != null) m.Invoke(component, m.GetParameters().Length == 0 ? null : new[] { value });
		}
		public void SendMessageUpwards (string method, object value = null) {
			for (var t = transform; t != null; t = t.parent) t.gameObject.SendMessage(method, value);
		}
	}

	// The player loop that the host drives: scenes by build index and name, frames, the keys pressed this frame.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool quit;
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static Action pending;
		static readonly HashSet<Component> started = new HashSet<Component>();
		static readonly List<KeyValuePair<IEnumerator, double>> routines = new List<KeyValuePair<IEnumerator, double>>();
		static double clock;

		public static void AddScene (string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		public static void Frame (float deltaTime) {
			StartAll();
			foreach (var component in Active()) GameObject.Call(component, "Update");
			clock += deltaTime * Time.timeScale;
			foreach (var routine in routines.Where(r => r.Value <= clock).ToList()) {
				routines.Remove(routine);
				Resume(routine.Key);
			}
			keys.Clear();
			if (pending == null) return;
			var build = pending;
			pending = null;
			objects = new List<GameObject>();
			started.Clear();
			routines.Clear();
			build();
			StartAll();
		}

		internal static void Resume (IEnumerator routine) {
			if (routine.MoveNext()) {
				var wait = routine.Current as WaitForSeconds;
				routines.Add(new KeyValuePair<IEnumerator, double>(routine, clock + (wait == null ? 0 : wait.seconds)));
			}
		}

		static List<Component> Active () { return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList(); }

		static void StartAll () {
			List<Component> fresh;
			while ((fresh = Active().Where(started.Add).ToList()).Count > 0) {
				foreach (var component in fresh) GameObject.Call(component, "Start");
			}
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class AudioClip {
		public string name;
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class AudioSource {
		/// <summary>
		/// Only logs the clip and volume; Unity plays the sound.
		/// </summary>
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { Debug.Log("Play " + clip.name + " at volume " + AudioListener.volume); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public static class Input {
		public static bool GetKeyDown (KeyCode key) { return Engine.keys.Contains(key); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for the run, unlike Unity, which saves them between sessions.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt (string key) { int value; ints.TryGetValue(key, out value); return value; }
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Application {
		public static void LoadLevel (int index) { Engine.pending = Engine.scenes[index].Value; }
		public static void LoadLevel (string name) { Engine.pending = Engine.scenes.First(s => s.Key == name).Value; }
		public static void OpenURL (string url) { Debug.Log("Open URL " + url); }
		public static void Quit () {
			Debug.Log("Quit");
			Engine.quit = true;
		}
	}
}

namespace UnityEngine.UI {
	public class Slider : MonoBehaviour {
		/// <summary>
		/// value is not clamped to maxValue here, unlike Unity's Slider.
		/// </summary>
		public float value;
		public float maxValue;
	}
}
