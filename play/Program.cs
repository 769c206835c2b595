// The host: starts the game from its title scene on the engine stand-in and feeds it typed input, one
// command a line, printing what the screen shows after each.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	const string usage = "commands: click X Y | key Escape | axis NAME VALUE | tilt X | touch X Y began|held|ended | press OBJECT METHOD | wait SECONDS | quit";

	/// <summary>The argument "phone" starts a phone build: the levels' keyboard controls off, touch controls on.</summary>
	public static void Main (string[] args)
	{
		Scenes.Register (Array.IndexOf (args, "phone") >= 0);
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
					if (Engine.loads != loads || Array.IndexOf (new[] { "click", "key", "touch" }, words [0]) >= 0) {
						// The new scene draws in its first frame, and what OnGUI did with input in the next one.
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
		// The stand-in's plain view of the world, which it does not render.
		GameObject body = GameObject.Find ("body"), camera = GameObject.Find ("Main Camera");
		if (body != null && camera != null) {
			Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "   world: body x {0:0.0} y {1:0.0} angle {2:0.0} speed {3:0.0}, camera x {4:0.0} y {5:0.0}",
				body.transform.position.x, body.transform.position.y, body.transform.rotation.eulerAngles.z, body.rigidbody2D.velocity.magnitude, camera.transform.position.x, camera.transform.position.y));
		}
	}
}
