using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Plays the host's own scenes on the engine stand-in: load, give input, run, read the screen.</summary>
static class Play
{
	public static void Start (int level, params object[] prefs) { Start (false, level, prefs); }

	/// <summary>Loads a scene of the build list afresh, of the phone build where phone is set, with the given
	/// prefs (name, value pairs) saved before.</summary>
	public static void Start (bool phone, int level, params object[] prefs)
	{
		Scenes.Register (phone);
		Engine.Reset ();
		for (int i = 0; i < prefs.Length; i += 2) {
			if (prefs [i + 1] is string) {
				PlayerPrefs.SetString ((string)prefs [i], (string)prefs [i + 1]);
			} else {
				PlayerPrefs.SetInt ((string)prefs [i], (int)prefs [i + 1]);
			}
		}
		Engine.Load (level);
		Run (Engine.step);
	}

	public static void Run (float seconds)
	{
		Engine.Run (seconds);
		Assert.Empty (Engine.errors);
	}

	/// <summary>The first thing on screen of that kind whose style or text is the given one, or null.</summary>
	public static Drawn Shown (string kind, string styleOrText)
	{
		return Engine.screen.FirstOrDefault (d => d.kind == kind && (d.style == styleOrText || d.text == styleOrText));
	}

	/// <summary>Clicks the middle of the nth Button of that style on screen, then plays the frame that takes
	/// it and the next, which draws what it changed.</summary>
	public static void Click (string style, int nth = 0, int frames = 2)
	{
		Drawn button = Engine.screen.Where (d => d.kind == "Button" && d.style == style).ElementAt (nth);
		Engine.Click (button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
		Run (Engine.step * frames);
	}

	/// <summary>Touches the middle of a GUI texture (y up) with the given phase and plays that frame.</summary>
	public static void Touch (string name, TouchPhase phase)
	{
		Rect inset = GameObject.Find (name).GetComponent<GUITexture> ().pixelInset;
		Engine.Touch (inset.x + inset.width / 2, inset.y + inset.height / 2, phase);
		Run (Engine.step);
	}

	public static void Ride (float seconds)
	{
		Engine.SetAxis ("Vertical", 1);
		Run (seconds);
		Engine.SetAxis ("Vertical", 0);
	}

	public static string Scene { get { return Application.loadedLevelName; } }
	public static GameObject Body { get { return GameObject.Find ("body"); } }
	public static int Pref (string key) { return PlayerPrefs.GetInt (key); }

	/// <summary>An object a scene would hold at x, y, with a box collider of that size when it is given.</summary>
	public static T Add<T> (float x, float y, float box = 0, bool trigger = false) where T : Component, new()
	{
		GameObject go = Scenes.Make (typeof(T).Name, null, x, y);
		if (box > 0) {
			BoxCollider2D collider = go.AddComponent<BoxCollider2D> ();
			collider.size = new Vector2 (box, box);
			collider.isTrigger = trigger;
		}
		return go.AddComponent<T> ();
	}

	/// <summary>Puts the bike body at x on the track, moving right at speed.</summary>
	public static void Place (float x, float speed = 0)
	{
		Body.transform.position = new Vector3 (x, 1.2f, 0);
		Body.rigidbody2D.velocity = new Vector2 (speed, 0);
	}
}
