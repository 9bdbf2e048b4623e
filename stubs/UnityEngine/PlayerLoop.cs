// Stand-in for the Unity engine's player loop: the scene, its frames and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		// Game time a frame takes; a power of two keeps Time.time exact.
		const float Step = 1f / 32;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resumeAt;
			public int frame;
		}

		internal static readonly List<GameObject> roots = new List<GameObject> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static int frames;

		// Every object of the scene, children after their parent.
		public static IEnumerable<GameObject> Objects ()
		{
			return roots.ToList ().SelectMany (root => root.Tree (false));
		}

		internal static IEnumerable<GameObject> ActiveObjects ()
		{
			return roots.ToList ().SelectMany (root => root.Tree (true));
		}

		// Start once for each behaviour of an active object, then Update, then the coroutines that are due.
		public static void RunFrame ()
		{
			Time.time = frames++ * Step;
			var behaviours = ActiveObjects ().SelectMany (go => go.GetComponents<MonoBehaviour> ()).ToList ();
			foreach (var behaviour in behaviours) {
				if (!behaviour.started && behaviour.gameObject.activeInHierarchy) {
					behaviour.started = true;
					Send (behaviour, "Start");
				}
			}
			foreach (var behaviour in behaviours)
				if (behaviour.started && behaviour.gameObject.activeInHierarchy)
					Send (behaviour, "Update");
			foreach (var routine in routines.ToList ()) {
				// Unity stops the coroutines of an object that is made inactive.
				if (!routine.owner.gameObject.activeInHierarchy)
					routines.Remove (routine);
				else if (routine.frame < frames && Time.time >= routine.resumeAt)
					Resume (routine);
			}
			Input.EndFrame ();
		}

		public static void NewScene ()
		{
			roots.Clear ();
			routines.Clear ();
		}

		public static void MouseUp (GameObject clicked)
		{
			if (clicked.activeInHierarchy)
				foreach (var behaviour in clicked.GetComponents<MonoBehaviour> ())
					Send (behaviour, "OnMouseUp");
		}

		// Calls a method by name; like Unity, an exception in a script is logged and the game goes on.
		public static void Send (MonoBehaviour behaviour, string methodName)
		{
			try {
				behaviour.Call (methodName);
			} catch (Exception e) {
				Debug.LogError (e.GetType ().Name + ": " + e.Message);
			}
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			routines.Add (routine);
			Resume (routine);
		}

		static void Resume (Routine routine)
		{
			try {
				if (!routine.body.MoveNext ()) {
					routines.Remove (routine);
					return;
				}
			} catch (Exception e) {
				routines.Remove (routine);
				Debug.LogError (e.GetType ().Name + ": " + e.Message);
				return;
			}
			var wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
			routine.frame = frames;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum SendMessageOptions
	{
		DontRequireReceiver = 1
	}

	public enum KeyCode
	{
		A, C, E, Q, R, S, W, X, Y, Z
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static bool GetKey (KeyCode key)
		{
			return keys.Contains (key);
		}

		// Keys are held for one frame, so each is down in the frame it is pressed.
		public static bool GetKeyDown (KeyCode key)
		{
			return keys.Contains (key);
		}

		public static float GetAxis (string axisName)
		{
			float value;
			return axes.TryGetValue (axisName, out value) ? value : 0;
		}

		// Holds these keys down for the next frame.
		public static void PressKeys (params KeyCode[] pressed)
		{
			keys.UnionWith (pressed);
		}

		public static void SetAxis (string axisName, float value)
		{
			axes [axisName] = value;
		}

		internal static void EndFrame ()
		{
			keys.Clear ();
		}
	}

	// Kept in memory for one run.
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object> (StringComparer.Ordinal);

		public static int GetInt (string key, int defaultValue = 0)
		{
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static float GetFloat (string key, float defaultValue = 0)
		{
			object value;
			return values.TryGetValue (key, out value) && value is float ? (float)value : defaultValue;
		}

		public static void SetFloat (string key, float value)
		{
			values [key] = value;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}

		// Every stored value, sorted by key.
		public static IEnumerable<KeyValuePair<string, object>> All ()
		{
			return values.ToList ();
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine ("Error: " + message);
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		// Scenes are not part of these scripts: the one asked for is recorded and printed.
		public static void LoadLevel (string name)
		{
			loadedLevelName = name;
			Console.WriteLine ("LoadLevel \"" + name + "\"");
		}
	}
}
