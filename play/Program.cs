// The host: starts the game from its title scene on the engine stand-in and feeds it typed input, one
// command a line, printing what the screen shows after each.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	const string usage = "commands: click X Y | key Escape | axis NAME VALUE | tilt X | touch X Y began|held|ended | press OBJECT METHOD | wait SECONDS | quit";

	public static void Main (string[] args)
	{
		Scenes.Register ();
		Engine.PrefsFile ("PlayerPrefs.txt");
		Engine.Load (0);
		Engine.Frame ();
		Show ();
		string line;
		while (!Engine.quitAsked && (line = Console.ReadLine ()) != null) {
			string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0) {
				try {
					int loads = Engine.loads;
					Command (words);
					if (Engine.loads != loads) {
						// The new scene draws in its first frame.
						Engine.Frame ();
					}
					if (!Engine.quitAsked) {
						Show ();
					}
				} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException || e is NullReferenceException) {
					Console.WriteLine (usage);
				}
			}
		}
		// As the engine does on quitting, the prefs are saved.
		PlayerPrefs.Save ();
	}

	static void Command (string[] words)
	{
		switch (words [0]) {
		case "click":
			Engine.Click (Number (words [1]), Number (words [2]));
			break;
		case "key":
			Engine.PressKey ((KeyCode)Enum.Parse (typeof(KeyCode), words [1]));
			break;
		case "axis":
			Engine.SetAxis (words [1], Number (words [2]));
			break;
		case "tilt":
			Engine.Tilt (Number (words [1]));
			break;
		case "touch":
			Engine.Touch (Number (words [1]), Number (words [2]), words [3] == "began" ? TouchPhase.Began : words [3] == "ended" ? TouchPhase.Ended : TouchPhase.Stationary);
			break;
		case "press":
			Engine.Find (words [1]).SendMessage (words [2]);
			break;
		case "wait":
			Engine.Run (Number (words [1]));
			return;
		case "quit":
			Application.Quit ();
			return;
		default:
			throw new ArgumentException (words [0]);
		}
		Engine.Frame ();
	}

	static float Number (string word) { return float.Parse (word, CultureInfo.InvariantCulture); }

	static void Show ()
	{
		Console.WriteLine ("== " + Application.loadedLevelName + " (" + Application.loadedLevel + ")");
		foreach (Drawn drawn in Engine.screen) {
			Console.WriteLine ("   " + drawn);
		}
	}
}
