// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI), not rebuilt: only the members the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}
	public class MonoBehaviour : Component { }
	public class Collider : Component { }

	public class GameObject {
		List<Component> components = new List<Component> ();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		public GameObject () { transform = new Transform { gameObject = this }; }
		public void SetActive (bool value) { activeSelf = value; }
		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		// Calls the named method, private ones too, on each component that has it.
		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke (component, method.GetParameters ().Length == 0 ? null : new object[] { value });
			}
		}
	}

	public class Transform : Component {
		List<Transform> children = new List<Transform> ();
		/// <summary>
		/// Here position is a field, so Scenes can set position.x in place. In Unity it is a
		/// property that returns a copy, and that assignment would not compile.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation;
		public Transform GetChild (int index) { return children[index]; }
		public void SetParent (Transform parent) { parent.children.Add (this); }
		public void Rotate (Vector3 eulers) { rotation.eulerAngles = rotation.eulerAngles + eulers; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator * (Vector3 v, float f) { return new Vector3 (v.x * f, v.y * f, v.z * f); }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
	}
	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static bool HasKey (string key) { return ints.ContainsKey (key); }
		public static int GetInt (string key) { return ints.GetValueOrDefault (key); }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear (); }
	}

	public static class Time {
		public static float timeScale = 1;
		// A frame's seconds before timeScale, set by what runs the frames.
		public static float unscaledDeltaTime = 0.02f;
		/// <summary>
		/// Unity measures each frame's time and lets no script set unscaledDeltaTime. Here every
		/// frame lasts this fixed, settable value.
		/// </summary>
		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}

	public static class Application {
		public static string loadedLevelName;
		public static void LoadLevel (string name) {
			// Only the name is recorded. Unity would load the scene; here nothing is built until
			// Scenes.Open is called.
			loadedLevelName = name;
			Console.WriteLine ("Scene loaded: " + name);
		}
		public static void OpenURL (string url) { Console.WriteLine ("Would open " + url); }
		public static void Quit () { Console.WriteLine ("Would quit"); }
	}

	public static class Mathf {
		public static int FloorToInt (float f) { return (int)Math.Floor (f); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}
}
