// Stand-in for the Unity engine: only what the game's scripts, the start and the tests call.
// Scenes are built in code, and Engine runs the frames, Invokes and Destroys as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return string.Format ("({0}, {1}, {2})", x, y, z); }
	}

	public class Object {
		public string name;
		//vezme objekt i s detmi ze sceny po t sekundach herniho casu
		public static void Destroy (Object obj, float t) {
			// In this stub only a GameObject can be given, since a component fails the cast; Unity
			// also destroys components. Removed objects get no OnDisable or OnDestroy here, unlike
			// Unity.
			Engine.destroys.Add (((GameObject)obj, Time.time + t));
		}
		//aktivni skripty dane tridy v aktualni scene
		public static T[] FindObjectsOfType<T> () {
			return Engine.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<T> ().ToArray ();
		}
	}

	public class Material : Object { }

	public class Texture2D : Object {
		public int width, height;
		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}

	public static class RenderSettings {
		public static Material skybox;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class Mathf {
		public static float Abs (float f) { return Math.Abs (f); }
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();
		//maximum se nevraci
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Time {
		//herni cas od spusteni programu, kazdy snimek pricte svou delku krat timeScale
		public static float time;
		public static float timeScale = 1;
	}

	public static class Input {
		//osy zarizeni, ktere nastavi hostitel (misto joysticku)
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		/// <summary>
		/// In this stub an axis name the host has not set gives 0, where Unity throws an
		/// ArgumentException for an axis not set up.
		/// </summary>
		public static float GetAxis (string axisName) { return axes.TryGetValue (axisName, out float a) ? a : 0; }
	}

	//ulozeno mezi spustenimi v souboru key=value v pracovnim adresari
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static readonly Dictionary<string, int> prefs = File.Exists (file)
			? File.ReadAllLines (file).Select (l => l.Split ('=')).ToDictionary (kv => kv[0], kv => int.Parse (kv[1]))
			: new Dictionary<string, int> ();
		public static int GetInt (string key) { return prefs.TryGetValue (key, out int v) ? v : 0; }
		public static bool HasKey (string key) { return prefs.ContainsKey (key); }
		/// <summary>
		/// In this stub each SetInt and DeleteAll writes the file at once. Unity keeps changes in
		/// memory until PlayerPrefs.Save or a normal quit.
		/// </summary>
		public static void SetInt (string key, int value) { prefs[key] = value; Save (); }
		public static void DeleteAll () { prefs.Clear (); Save (); }
		static void Save () { File.WriteAllLines (file, prefs.Select (p => p.Key + "=" + p.Value)); }
	}

	public static class Application {
		public static string loadedLevelName;
		//scena se nacte na konci snimku
		public static void LoadLevel (string name) { Engine.pending = name; }
		public static void OpenURL (string url) { Console.WriteLine ("open URL " + url); }
		public static void Quit () { Engine.quit = true; }
	}

	public class Transform : IEnumerable<Transform> {
		public Vector3 position;
		public readonly GameObject gameObject;
		readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Transform (GameObject gameObject) { this.gameObject = gameObject; }
		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}
		//foreach projde prime deti
		public IEnumerator<Transform> GetEnumerator () { return children.ToList ().GetEnumerator (); }
		IEnumerator IEnumerable.GetEnumerator () { return GetEnumerator (); }
	}

	public class GameObject : Object {
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal readonly List<MonoBehaviour> components = new List<MonoBehaviour> ();
		public GameObject (string name) {
			this.name = name;
			transform = new Transform (this);
			Engine.objects.Add (this);
		}
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive (bool value) {
			activeSelf = value;
			Engine.Sync ();
		}
		/// <summary>
		/// Unity calls Awake, and OnEnable on an active object, as soon as a component is added.
		/// This stub never calls Awake and gives OnEnable only outside scene loading.
		/// </summary>
		public T AddComponent<T> () where T : MonoBehaviour, new () {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			Engine.Sync ();
			return c;
		}
	}

	public class MonoBehaviour : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		internal bool live, started;
		//zavola metodu podle jmena jednou za dany herni cas
		public void Invoke (string methodName, float time) {
			Engine.invokes.Add ((this, methodName, Time.time + time));
		}
	}

	//smycka enginu: snimky, Invoke, Destroy a nacitani scen
	public static class Engine {
		public const float frame = 1 / 64f;
		//tabulka scen: jmeno a kod, ktery scenu postavi (vyplni ji hostitel)
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static bool quit;
		internal static string pending;
		internal static readonly List<(MonoBehaviour behaviour, string method, float time)> invokes = new List<(MonoBehaviour, string, float)> ();
		internal static readonly List<(GameObject obj, float time)> destroys = new List<(GameObject, float)> ();
		static bool loading;

		public static void Load (string name) {
			objects.Clear ();
			invokes.Clear ();
			destroys.Clear ();
			loading = true;
			scenes[name] ();
			loading = false;
			Application.loadedLevelName = name;
			Sync ();
		}

		//snimky o delce frame po dany realny cas
		public static void Run (float seconds) {
			for (int i = 0; i < seconds / frame && !quit; i++) {
				Frame ();
			}
		}

		public static void Frame () {
			if (quit) return;
			Time.time += frame * Time.timeScale;
			foreach (MonoBehaviour b in Behaviours ()) {
				if (b.gameObject.activeInHierarchy && !b.started) {
					b.started = true;
					Call (b, "Start");
				}
			}
			foreach (MonoBehaviour b in Behaviours ()) {
				if (b.gameObject.activeInHierarchy) Call (b, "Update");
			}
			foreach (var i in invokes.ToArray ()) {
				if (i.time <= Time.time && invokes.Remove (i)) Call (i.behaviour, i.method);
			}
			foreach (var d in destroys.ToArray ()) {
				if (d.time <= Time.time && destroys.Remove (d)) Remove (d.obj);
			}
			if (pending != null) {
				string name = pending;
				pending = null;
				Load (name);
			}
		}

		//OnEnable pokazde, kdyz se objekt zapne v hierarchii
		internal static void Sync () {
			if (loading) return;
			foreach (MonoBehaviour b in Behaviours ()) {
				bool on = b.gameObject.activeInHierarchy;
				if (on && !b.live) {
					b.live = true;
					Call (b, "OnEnable");
				} else b.live = on;
			}
		}

		static MonoBehaviour[] Behaviours () {
			return objects.SelectMany (o => o.components).ToArray ();
		}

		static void Call (MonoBehaviour b, string method) {
			b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (b, null);
		}

		static void Remove (GameObject o) {
			o.transform.parent = null;
			foreach (Transform t in o.transform) Remove (t.gameObject);
			objects.Remove (o);
			invokes.RemoveAll (i => i.behaviour.gameObject == o);
		}
	}
}
