// Stand-in for the Unity engine (not rebuilt): only the members that the scripts, the example and the tests
// call, with a plain scene and player loop: AddComponent calls Awake; each frame calls Start once, then Update.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion { }

	public class Object {
		public string name;

		// Copies a prefab with its scripts into the scene.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var prefab = (GameObject) original;
			var copy = new GameObject (prefab.name + "(Clone)") { tag = prefab.tag };
			copy.transform.position = position;
			copy.transform.localScale = prefab.transform.localScale;
			foreach (var script in prefab.components.OfType<MonoBehaviour> ()) {
				copy.Attach (script.Copy ());
			}
			return copy;
		}

		public static void Destroy (Object obj) {
			var go = (GameObject) obj;
			go.transform.SetParent (null);
			SceneManager.objects.Remove (go);
		}

		public static T FindObjectOfType<T> () where T : Object {
			return SceneManager.objects.Where (g => g.activeSelf).SelectMany (g => g.components).OfType<T> ().FirstOrDefault ();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		public List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = Attach (new RectTransform ());
			SceneManager.objects.Add (this);
		}

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new () { return Attach (new T ()); }

		internal T Attach<T> (T component) where T : Component {
			component.gameObject = this;
			components.Add (component);
			(component as MonoBehaviour)?.Call ("Awake");
			return component;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return SceneManager.objects.Where (g => g.activeSelf && g.tag == tag).ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		internal Component Copy () { return (Component) MemberwiseClone (); }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		// Unity calls a script's messages by name, whatever their access.
		internal void Call (string message) {
			GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}
	}

	public class Transform : Component {
		public Transform parent;
		public List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		// Keeps the world position, as Unity's SetParent does by default.
		public void SetParent (Transform newParent) {
			var world = position;
			parent?.children.Remove (this);
			parent = newParent;
			newParent?.children.Add (this);
			position = world;
		}

		public Transform FindChild (string childName) { return children.Find (c => c.gameObject.name == childName); }
	}

	public class RectTransform : Transform { }

	public class Sprite : Object { }

	public static class Resources {
		static Dictionary<string, Object> assets = new Dictionary<string, Object> ();

		// The host puts an asset at a path; a prefab put here is not part of the scene.
		public static void Add (string path, Object asset) {
			assets [path] = asset;
			SceneManager.objects.Remove (asset as GameObject);
		}

		public static Object Load (string path) { return assets.GetValueOrDefault (path); }

		// The art is not written: a sprite is a blank placeholder named after its path.
		public static Object Load (string path, Type type) {
			if (type == typeof (Sprite) && !assets.ContainsKey (path)) {
				assets [path] = new Sprite { name = path };
			}
			return Load (path);
		}
	}

	public class Camera {
		public static Camera main = new Camera ();

		// A fixed scale: 100 screen pixels make one world unit.
		public Vector3 ScreenToWorldPoint (Vector3 point) { return point * 0.01f; }
	}

	// Pointer input, set by the host.
	public static class Input {
		public static Vector3 mousePosition;
		public static bool[] buttons = new bool[3];
		public static bool GetMouseButton (int button) { return buttons [button]; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Social {
		public static ISocialPlatform Active;
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportProgress (string id, double progress, Action<bool> callback) { Active.ReportProgress (id, progress, callback); }
	}
}

namespace UnityEngine.SocialPlatforms {

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportProgress (string id, double progress, Action<bool> callback);
	}

	public interface ILocalUser {
		void Authenticate (Action<bool> callback);
	}
}

namespace UnityEngine.UI {

	public class Image : MonoBehaviour {
		public Sprite sprite;
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		public static List<GameObject> objects = new List<GameObject> ();
		static Scene active;

		public static Scene GetActiveScene () { return active; }

		public static void LoadScene (string name) {
			objects.Clear ();
			active.name = name;
		}

		// One frame of the player loop, on the scripts of active objects: Start once before a script's
		// first Update, then Update. An object made during the frame gets its Start in the next one.
		public static void RunFrame () {
			var scripts = objects.Where (g => g.activeSelf).SelectMany (g => g.components).OfType<MonoBehaviour> ().ToList ();
			foreach (var script in scripts.Where (s => !s.started)) {
				script.started = true;
				script.Call ("Start");
			}
			foreach (var script in scripts.Where (s => objects.Contains (s.gameObject))) {
				script.Call ("Update");
			}
		}
	}
}
