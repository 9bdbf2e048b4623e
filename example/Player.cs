// The player: plays one scene of the project's scripts from commands on standard input, doing Unity's part
// (the scene file, the Inspector, stored prefs, input, clicks and time). The commands are in README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene, frames, time, input and prefs live in the engine's static state. Run keeps only the
/// type list and the components that still await their references.
/// </summary>
public static class Player
{
	static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

	public static void Main ()
	{
		Run (Console.In);
	}

	/// <summary>
	/// Reads one command per line until input ends. No exception is caught, so a missing word, an
	/// unknown type or key, or a path that Find can't resolve ends the run.
	/// </summary>
	public static void Run (TextReader commands)
	{
		// Script types come first, so the object command's First prefers a script class over an
		// engine class of the same name.
		var types = Assembly.Load ("Assembly-CSharp").GetTypes ().Concat (typeof (GameObject).Assembly.GetTypes ()).ToList ();
		// Filled by object commands and wired at the next other command, so consecutive object
		// lines all exist before references are looked up by name.
		var unwired = new Queue<Component> ();
		string line;
		while ((line = commands.ReadLine ()) != null) {
			var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			// The words after the second, rejoined with single spaces, so a set value may contain
			// spaces.
			var rest = string.Join (" ", words.Skip (2));
			if (words [0] != "object")
				Wire (unwired);
			switch (words [0]) {
			case "object":
				var made = Make (words [1]);
				foreach (var name in words.Skip (2))
					unwired.Enqueue (made.AddComponent (types.First (t => t.Name == name && typeof (Component).IsAssignableFrom (t))));
				break;
			case "inactive":
				Find (words [1]).SetActive (false);
				break;
			case "set":
				// Every component with a public field of that name gets the value, whether its
				// object is active or not. Properties are not matched.
				foreach (var component in PlayerLoop.Objects ().SelectMany (go => go.GetComponents<Component> ())) {
					var field = component.GetType ().GetField (words [1]);
					if (field != null)
						field.SetValue (component, field.FieldType.IsEnum ? Enum.Parse (field.FieldType, rest) : Convert.ChangeType (rest, field.FieldType, Invariant));
				}
				break;
			case "pref":
				// A dot decides the type: "1234.5" is stored as a float and "9" as an int.
				if (words [2].Contains ('.'))
					PlayerPrefs.SetFloat (words [1], float.Parse (words [2], Invariant));
				else
					PlayerPrefs.SetInt (words [1], int.Parse (words [2], Invariant));
				break;
			case "wait":
				// The end is measured from the last frame's time, and the loop runs at least once.
				// So "wait 0" runs one frame, and "wait 0.05" from a fresh start runs frames at 0,
				// 0.03125 and 0.0625.
				var end = Time.time + float.Parse (words [1], Invariant);
				do
					PlayerLoop.RunFrame ();
				while (Time.time < end);
				break;
			case "key":
				Input.PressKeys (words.Skip (1).Select (k => Enum.Parse<KeyCode> (k)).ToArray ());
				PlayerLoop.RunFrame ();
				break;
			case "axis":
				// The last word is the value and the middle words are the name: "axis Mouse X 2"
				// sets "Mouse X" to 2, which holds until changed.
				Input.SetAxis (string.Join (" ", words.Skip (1).Take (words.Length - 2)), float.Parse (words.Last (), Invariant));
				break;
			case "click":
				// The first behaviour in scene order with a public method of that name, active or
				// not, unlike mouseup.
				var receiver = PlayerLoop.Objects ().SelectMany (go => go.GetComponents<MonoBehaviour> ()).FirstOrDefault (b => b.GetType ().GetMethod (words [1]) != null);
				if (receiver == null)
					Console.WriteLine ("No component has " + words [1]);
				else
					PlayerLoop.Send (receiver, words [1]);
				PlayerLoop.RunFrame ();
				break;
			case "mouseup":
				PlayerLoop.MouseUp (Find (words [1]));
				PlayerLoop.RunFrame ();
				break;
			case "show":
				foreach (var go in PlayerLoop.Objects ())
					Console.WriteLine (Show (go));
				break;
			case "prefs":
				foreach (var pref in PlayerPrefs.All ())
					Console.WriteLine (pref.Key + "=" + Convert.ToString (pref.Value, Invariant));
				break;
			case "scene":
				PlayerLoop.NewScene ();
				unwired.Clear ();
				break;
			default:
				Console.WriteLine ("Unknown command: " + line);
				break;
			}
		}
	}

	// The Inspector's references: a null public field that holds a GameObject or a component gets the
	// scene object of the field's name, made with that component if missing.
	static void Wire (Queue<Component> unwired)
	{
		// Components added below join the queue, so their own references are wired before Wire
		// returns.
		while (unwired.Count > 0) {
			var component = unwired.Dequeue ();
			foreach (var field in component.GetType ().GetFields ()) {
				if (field.GetValue (component) != null || !(field.FieldType == typeof (GameObject) || typeof (Component).IsAssignableFrom (field.FieldType)))
					continue;
				// The first object with the field's name anywhere in the scene, else a new root. A
				// field prefabEntry finds the object made by "object prefabEntry".
				var target = PlayerLoop.Objects ().FirstOrDefault (go => go.name == field.Name) ?? new GameObject (field.Name);
				if (field.FieldType == typeof (GameObject)) {
					field.SetValue (component, target);
					continue;
				}
				var wired = target.GetComponent (field.FieldType);
				if (wired == null)
					unwired.Enqueue (wired = target.AddComponent (field.FieldType));
				field.SetValue (component, wired);
			}
		}
	}

	static string PathOf (GameObject go)
	{
		return go.transform.parent == null ? go.name : PathOf (go.transform.parent.gameObject) + "/" + go.name;
	}

	static GameObject Find (string path)
	{
		return PlayerLoop.Objects ().FirstOrDefault (go => PathOf (go) == path);
	}

	// The object at that path, made with its missing parents if it isn't there yet.
	static GameObject Make (string path)
	{
		var found = Find (path);
		if (found != null)
			return found;
		var slash = path.LastIndexOf ('/');
		var made = new GameObject (path.Substring (slash + 1));
		if (slash >= 0)
			made.transform.SetParent (Make (path.Substring (0, slash)).transform, false);
		return made;
	}

	static string Show (GameObject go)
	{
		var shown = PathOf (go) + (go.activeSelf ? " active" : " inactive");
		foreach (var text in go.GetComponents<Text> ())
			shown += " text=\"" + text.text + "\" color=" + Numbers (text.color.r, text.color.g, text.color.b, text.color.a);
		foreach (var button in go.GetComponents<Button> ())
			shown += " interactable=" + button.interactable;
		foreach (var image in go.GetComponents<Image> ().Where (i => i.sprite != null))
			shown += " sprite=" + image.sprite.rect.width + "x" + image.sprite.rect.height;
		var euler = go.transform.localEulerAngles;
		if (euler.x != 0 || euler.y != 0 || euler.z != 0)
			shown += " euler=" + Numbers (euler.x, euler.y, euler.z);
		return shown;
	}

	static string Numbers (params float[] values)
	{
		// Up to three decimals with trailing zeros dropped, so red prints "(1, 0, 0, 1)".
		return "(" + string.Join (", ", values.Select (v => v.ToString ("0.###", Invariant))) + ")";
	}
}
