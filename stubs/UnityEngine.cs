// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): only the members that are called.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Component {
		public GameObject gameObject;
		public bool enabled = true;
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}
	public class MonoBehaviour : Component {}
	public class AudioListener : Component {}
	public class AudioSource : Component {}
	public class Animator : Component {}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject {
		public bool activeSelf = true;
		List<Component> components = new List<Component> ();

		public void SetActive (bool value) { activeSelf = value; }
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public T AddComponent<T> () where T : Component, new () {
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
		// Calls the method of that name, private ones too, on each script.
		public void SendMessage (string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour> ()) {
				MethodInfo method = m.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) {
					method.Invoke (m, null);
					received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Console.WriteLine ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public record struct Color (float r, float g, float b, float a);

	// Set by the host for each frame.
	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public enum KeyCode { Escape }

	// Answers for what the host puts down in this frame.
	public static class Input {
		public static List<KeyCode> keysDown = new List<KeyCode> ();
		public static bool[] mouseButtons = new bool[3];
		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains (key); }
		public static bool GetMouseButton (int button) { return mouseButtons [button]; }
	}

	public static class Mathf {
		public static int RoundToInt (float f) { return (int)Math.Round (f); }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Math.Clamp (t, 0, 1); }
	}

	// The host moves progress on; no scene is loaded.
	public class AsyncOperation { public float progress; }

	public static class Application {
		public static string levelAsked = "";
		public static AsyncOperation levelLoad;
		public static bool quitting;

		public static AsyncOperation LoadLevelAsync (string name) {
			levelAsked = name;
			return levelLoad = new AsyncOperation ();
		}
		public static void OpenURL (string url) { Console.WriteLine ("OpenURL " + url); }
		/// <summary>
		/// Only sets a flag the host loop stops on, unlike Unity, which ends the player.
		/// </summary>
		public static void Quit () { quitting = true; }
	}

	// Kept in PlayerPrefs.txt in the working folder, one key=value a line.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs = File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1])) : new Dictionary<string, int> ();

		public static bool HasKey (string key) { return prefs.ContainsKey (key); }
		public static int GetInt (string key) { return prefs.GetValueOrDefault (key); }
		/// <summary>
		/// Each SetInt rewrites the file at once; Unity keeps changes in memory until Save or quit.
		/// </summary>
		public static void SetInt (string key, int value) {
			prefs [key] = value;
			File.WriteAllLines (file, prefs.Select (p => p.Key + "=" + p.Value));
		}
		public static void DeleteAll () {
			prefs.Clear ();
			File.Delete (file);
		}
	}
}

namespace UnityEngine.UI {

	public class Slider : Component { public float value; }
	public class Text : Component { public string text; }
	public class Image : Component { public Color color; }
	public class ScrollRect : Component { public float horizontalNormalizedPosition; }
}
