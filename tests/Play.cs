using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine, the prefs and the Facebook manager are shared by the whole run, so tests take turns.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class Play
{
	// Plays the commands from a fresh start, with these Facebook players ("id score name" lines; null: no file).
	public static string Scene (string commands, string players = null)
	{
		PlayerPrefs.DeleteAll ();
		PlayerLoop.NewScene ();
		typeof (FacebookManager).GetField ("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		string file = null;
		if (players != null) {
			file = Path.GetTempFileName ();
			File.WriteAllText (file, players);
		}
		Environment.SetEnvironmentVariable ("FACEBOOK_PLAYERS", file);
		return More (commands);
	}

	// Goes on playing the same run.
	public static string More (string commands)
	{
		var output = new StringWriter ();
		var console = Console.Out;
		Console.SetOut (output);
		try {
			Player.Run (new StringReader (commands));
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}
}
