// Stand-in for the Unity engine (namespace UnityEngine); not Unity's code. It holds only the members
// the game's scripts call, with plain behaviour, and Host, the small loop that plays the engine's
// part: frames, input, coroutines and level loads, for the example and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		public static void Destroy (Object obj) {
			if (obj is GameObject gameObject)
				Host.Remove (gameObject);
		}

		public static void DontDestroyOnLoad (Object target) {
			if (target is GameObject gameObject)
				Host.kept.Add (gameObject);
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		// Active itself and under active parents, and not destroyed.
		internal bool live => activeSelf && Host.objects.Contains (this) && (transform.parent == null || transform.parent.gameObject.live);

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public T[] GetComponents<T> () where T : Component => components.OfType<T> ().ToArray ();

		public T GetComponentInChildren<T> () where T : Component =>
			GetComponent<T> () ?? Host.objects.Where (o => o.transform.parent == transform)
				.Select (o => o.GetComponentInChildren<T> ()).FirstOrDefault (c => c != null);

		public void SetActive (bool value) { activeSelf = value; }

		public static GameObject Find (string name) => Host.Active.FirstOrDefault (o => o.name == name);

		public void SendMessage (string methodName, object value = null) {
			bool received = false;
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour> ())
				received |= Host.Invoke (behaviour, methodName, value);
			if (!received)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine) { Host.StartCoroutine (this, routine); }

		public static void print (object message) { Debug.Log (message); }
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;

		public Vector3 position {
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public void Translate (float x, float y, float z) { localPosition += new Vector3 (x, y, z); }
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public override string ToString () => "(" + x + ", " + y + ")";
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = Math.Clamp (t, 0f, 1f);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y);

		public override string ToString () => "(" + x + ", " + y + ", " + z + ")";
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains (Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

		public override string ToString () => "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")";
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	// An orthographic camera looking along +z, centred on its transform.
	public class Camera : Behaviour {
		public float orthographicSize = 5;

		public static Camera main => Host.Active.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null);

		public float aspect => (float)Screen.width / Screen.height;

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			float unit = orthographicSize / (Screen.height / 2f);
			Vector3 centre = transform.position;
			return new Vector3 (centre.x + (position.x - Screen.width / 2f) * unit, centre.y + (position.y - Screen.height / 2f) * unit, centre.z + position.z);
		}

		public Ray ScreenPointToRay (Vector3 position) => new Ray (ScreenToWorldPoint (new Vector3 (position.x, position.y)), new Vector3 (0, 0, 1));
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen {
		public static int width = 1280, height = 720;
		public static ScreenOrientation orientation;
	}

	public enum TouchPhase { Began }

	public enum KeyCode { Escape }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	// What the host gave this frame; cleared at its end.
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		internal static bool mouseDown;
		internal static KeyCode? key;

		public static int touchCount => touches.Length;

		public static bool GetMouseButtonDown (int button) => button == 0 && mouseDown;

		public static bool GetKeyDown (KeyCode keyCode) => key == keyCode;
	}

	// A box of size centred on the transform's position; 2D and 3D rays both hit it.
	public class Collider : Component {
		public bool enabled = true;
		public Vector3 size = new Vector3 (1, 1, 1);

		// The nearest enabled collider at or beyond point.z whose box holds point's x and y.
		internal static Collider Under (Vector3 point) =>
			Host.Active.Select (o => o.GetComponent<Collider> ())
				.Where (c => c != null && c.enabled && c.transform.position.z >= point.z
					&& Math.Abs (point.x - c.transform.position.x) <= c.size.x / 2
					&& Math.Abs (point.y - c.transform.position.y) <= c.size.y / 2)
				.OrderBy (c => c.transform.position.z).FirstOrDefault ();
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public struct RaycastHit2D {
		public Collider collider;
	}

	// Every object is on layer 0.
	public struct LayerMask {
		public int value;

		public static implicit operator LayerMask (int value) => new LayerMask { value = value };
	}

	public static class Physics {
		// Rays here come from the camera and run along +z.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit { collider = Collider.Under (ray.origin) };
			return hitInfo.collider != null;
		}
	}

	public static class Physics2D {
		// Only the point test that a zero direction makes.
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction, float distance, int layerMask) =>
			new RaycastHit2D { collider = (layerMask & 1) == 0 ? null : Collider.Under (new Vector3 (origin.x, origin.y, float.NegativeInfinity)) };
	}

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public static class Application {
		public static RuntimePlatform platform;
		public static int loadedLevel;
		public static string loadedLevelName = "";

		public static void LoadLevel (int index) { Host.pending = index; }

		public static void LoadLevel (string name) { Host.pending = name; }

		public static void Quit () { Host.Events.Add ("quit"); }

		public static void OpenURL (string url) { Host.Events.Add ("open: " + url); }
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key) => values.TryGetValue (key, out object value) && value is int number ? number : 0;

		public static string GetString (string key) => values.TryGetValue (key, out object value) && value is string text ? text : "";

		public static void SetInt (string key, int value) { values[key] = value; }

		public static void SetString (string key, string value) { values[key] = value; }

		public static void DeleteAll () { values.Clear (); }
	}

	public class GUIStyle { }

	public static class GUI {
		// GUI rects count y from the top of the screen.
		public static bool Button (Rect position, string text, GUIStyle style = null) =>
			Input.GetMouseButtonDown (0) && position.Contains (new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y));
	}

	public class GUIText : Behaviour {
		public int fontSize;
	}

	public class GUITexture : Behaviour {
		public Rect pixelInset;

		// The transform's position is in viewport units.
		public bool HitTest (Vector3 screenPosition) {
			Vector3 at = transform.position;
			return new Rect (at.x * Screen.width + pixelInset.x, at.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height).Contains (screenPosition);
		}
	}

	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object {
		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { name = texture.name };
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Renderer : Component {
		public Material material;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class Animator : Behaviour {
		public readonly List<string> triggers = new List<string> ();

		public void SetTrigger (string name) { triggers.Add (name); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool mute, isPlaying;

		public void Play () { isPlaying = true; }
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class Time {
		public static float time, deltaTime;
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	// No network here: the request is recorded and the texture is a blank placeholder.
	public class WWW {
		public readonly Texture2D texture = new Texture2D (1, 1) { name = "blank" };
		// Null, as on success: the stand-in's request never fails.
		public readonly string error = null;

		public WWW (string url) { Host.Events.Add ("www: " + url); }
	}

	public static class Debug {
		public static void Log (object message) { Host.Events.Add ("log: " + message); }
	}

	// Not Unity's: the host's part. Frame runs one frame of the engine's loop; Tap and Press give
	// the next frame's input; Events lists what was logged, loaded, opened, quit and shown.
	public static class Host {
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject> ();
		internal static object pending;
		static readonly List<Routine> routines = new List<Routine> ();
		static int frame;

		public static readonly List<string> Events = new List<string> ();
		// The build settings: scene names by level index.
		public static string[] Levels = new string[0];
		// Builds the named scene once its level is loaded, as the scene file would; it wakes and
		// starts before the next frame.
		public static Action<string> Loaded;

		// The objects that are active in the scene, in the order they were made.
		public static IEnumerable<GameObject> Active => objects.Where (o => o.live);

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float until;
		}

		public static void Reset () {
			objects.Clear ();
			kept.Clear ();
			routines.Clear ();
			Events.Clear ();
			pending = null;
			frame = 0;
			Time.time = Time.deltaTime = 0;
			ClearInput ();
			Screen.width = 1280;
			Screen.height = 720;
			Application.platform = default;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			AudioListener.pause = false;
			PlayerPrefs.DeleteAll ();
			Advertisements.Advertisement.isSupported = true;
			Advertisements.Advertisement.initialized = false;
		}

		public static void Frame (float seconds) {
			frame++;
			Time.deltaTime = seconds;
			Time.time += seconds;
			Wake ();
			if (Input.GetMouseButtonDown (0) && Camera.main != null) {
				Collider hit = Collider.Under (Camera.main.ScreenPointToRay (Input.mousePosition).origin);
				if (hit != null)
					foreach (MonoBehaviour behaviour in hit.gameObject.GetComponents<MonoBehaviour> ())
						Invoke (behaviour, "OnMouseDown");
			}
			foreach (MonoBehaviour behaviour in Behaviours (true))
				Invoke (behaviour, "Update");
			foreach (Routine routine in routines.ToList ())
				if (!routine.owner.gameObject.live)
					routines.Remove (routine);
				else if (frame > routine.frame && Time.time >= routine.until)
					Step (routine);
			foreach (MonoBehaviour behaviour in Behaviours (true))
				Invoke (behaviour, "OnGUI");
			if (pending != null)
				Load ();
			ClearInput ();
		}

		// Awake once for each behaviour that has become active, then Start once for the enabled ones.
		static void Wake () {
			foreach (MonoBehaviour behaviour in Behaviours (false))
				if (!behaviour.awoken) {
					behaviour.awoken = true;
					Invoke (behaviour, "Awake");
				}
			foreach (MonoBehaviour behaviour in Behaviours (true))
				if (!behaviour.started) {
					behaviour.started = true;
					Invoke (behaviour, "Start");
				}
		}

		public static void Tap (float x, float y) {
			Input.touches = new[] { new Touch { position = new Vector2 (x, y), phase = TouchPhase.Began } };
			Input.mousePosition = new Vector3 (x, y);
			Input.mouseDown = true;
		}

		public static void Press (KeyCode key) { Input.key = key; }

		static void ClearInput () {
			Input.touches = new Touch[0];
			Input.mouseDown = false;
			Input.key = null;
		}

		// The behaviours of live objects, checked as they are reached, so one that an earlier call
		// in the same pass deactivated, disabled or destroyed is passed over.
		static IEnumerable<MonoBehaviour> Behaviours (bool enabledOnly) =>
			Active.ToList ().SelectMany (o => o.GetComponents<MonoBehaviour> ())
				.Where (b => b.gameObject.live && (b.enabled || !enabledOnly));

		internal static bool Invoke (MonoBehaviour behaviour, string method, object value = null) {
			MethodInfo info = behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null)
				return false;
			info.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, info.GetParameters ().Length == 0 ? null : new[] { value }, null);
			return true;
		}

		// Runs the routine to its next yield: WaitForSeconds waits by Time.time, anything else a frame.
		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) { Step (new Routine { owner = owner, body = body }); }

		static void Step (Routine routine) {
			routines.Remove (routine);
			if (!routine.body.MoveNext ())
				return;
			routine.frame = frame;
			routine.until = Time.time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			routines.Add (routine);
		}

		internal static void Remove (GameObject gameObject) {
			objects.Remove (gameObject);
			kept.Remove (gameObject);
			foreach (GameObject child in objects.Where (o => o.transform.parent == gameObject.transform).ToList ())
				Remove (child);
		}

		static bool Kept (GameObject gameObject) =>
			kept.Contains (gameObject) || gameObject.transform.parent != null && Kept (gameObject.transform.parent.gameObject);

		static void Load () {
			object level = pending;
			pending = null;
			foreach (GameObject gameObject in objects.ToList ())
				if (!Kept (gameObject))
					objects.Remove (gameObject);
			int index = level as int? ?? Array.IndexOf (Levels, level);
			Application.loadedLevel = index;
			Application.loadedLevelName = level as string ?? (index < Levels.Length ? Levels[index] : "");
			Events.Add ("load: " + index + " " + Application.loadedLevelName);
			if (Loaded != null)
				Loaded (Application.loadedLevelName);
			// The new scene wakes and starts before its first frame.
			Wake ();
		}
	}
}
