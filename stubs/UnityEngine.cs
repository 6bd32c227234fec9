// A plain stand-in for the Unity engine: the members that the scripts, tests and example call,
// and PlayerLoop.Frame for the player's part.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;

		// Dropped by a scene load, it reads as false.
		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public string name;
		public bool active { get; private set; } = true;

		public GameObject (string name) { this.name = name; scene.Add (this); }

		public void SetActive (bool value) {
			bool enabling = value && !active;
			active = value;
			// Deactivating sends no OnDisable here, unlike Unity, which calls it.
			if (enabling) SendMessage ("OnEnable");
		}

		public static GameObject Find (string name) { return scene.Find (g => g.active && g.name == name); }

		public T AddComponent<T> () where T : Component, new () {
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		public void SendMessage (string method, object value = null) {
			foreach (Component c in components.ToArray ()) Call (c, method, value);
		}

		internal static object Call (object target, string method, object value) {
			MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m?.Invoke (target, m.GetParameters ().Length == 0 ? null : new [] { value });
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }
	}

	public class MonoBehaviour : Component {
		internal static List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		internal bool started;

		public void Invoke (string method, float delay) { invokes.Add ((this, method, Time.time + delay)); }
	}

	public class AudioSource : Component {
		public float volume = 1f;
		public AudioClip clip;
		public bool isPlaying;

		/// <summary>
		/// isPlaying stays true after the clip's length here, unlike Unity, where it turns false
		/// when the clip ends.
		/// </summary>
		public void Play () { isPlaying = true; }
	}

	public class AudioClip : Object { public float length; }

	public class Camera : Component {
		/// <summary>
		/// The first camera in the scene counts as main here, whatever its tag; Unity takes an
		/// enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { return GameObject.scene.Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null); } }
	}

	public class TextMesh : Component { public string text; }

	public static class Time {
		public static float timeScale = 1f, time;
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> valores = new Dictionary<string, int> ();

		public static int GetInt (string key) { valores.TryGetValue (key, out int v); return v; }
		public static void SetInt (string key, int value) { valores [key] = value; }
		public static bool HasKey (string key) { return valores.ContainsKey (key); }
		public static void Save () { }
		public static void DeleteAll () { valores.Clear (); }
	}

	public static class Application {
		static string[] levels = { "Intro", "Idioma", "Cargando", "Main", "Run", "RunEnglish" };
		public static int loadedLevel;
		public static string loadedLevelName { get { return levels [loadedLevel]; } }

		public static void LoadLevel (string name) { LoadLevel (System.Array.IndexOf (levels, name)); }

		// Drops the scene's objects, invokes and coroutines; Time.timeScale survives.
		public static void LoadLevel (int index) {
			foreach (GameObject g in GameObject.scene) {
				g.destroyed = true;
				g.components.ForEach (c => c.destroyed = true);
			}
			GameObject.scene.Clear ();
			MonoBehaviour.invokes.Clear ();
			PlayerLoop.coroutines.Clear ();
			loadedLevel = index;
		}
	}

	public static class PlayerLoop {
		internal static List<IEnumerator> coroutines = new List<IEnumerator> ();

		// Scaled time passes, coroutines and due invokes run, then Start once and Update, at time scale 0 too.
		public static void Frame (float seconds) {
			Time.time += seconds * Time.timeScale;
			// Each resume ignores what the coroutine yields, so a WaitForSeconds lasts one frame
			// here, while Unity waits out the time. Coroutines also run before Update here, not
			// after it.
			coroutines.RemoveAll (c => !c.MoveNext ());
			foreach (var i in MonoBehaviour.invokes.ToArray ())
				if (i.due <= Time.time && MonoBehaviour.invokes.Remove (i)) GameObject.Call (i.target, i.method, null);
			Send ("Start", false);
			Send ("Update", true);
		}

		static void Send (string method, bool started) {
			foreach (GameObject g in GameObject.scene.ToArray ())
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour> ().ToArray ())
					if (g && g.active && b.started == started) {
						b.started = true;
						if (GameObject.Call (b, method, null) is IEnumerator c && c.MoveNext ()) coroutines.Add (c);
					}
		}
	}
}
