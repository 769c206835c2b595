// Stand-in for the Unity engine (4.x API): immediate-mode GUI and GUI textures. Nothing is rendered: each
// frame's drawing is kept as a list, Engine.screen, and a host click goes to the first Button under it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;
		internal static List<Drawn> drawn = new List<Drawn> ();

		/// <summary>True for the first Button drawn under the click given to this frame.</summary>
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Draw ("Button", position, style.name, text);
			if (Engine.click != null && position.Contains (Engine.click.Value)) {
				Engine.click = null;
				return true;
			}
			return false;
		}
		public static void Label (Rect position, string text, GUIStyle style) { Draw ("Label", position, style.name, text); }
		public static void DrawTexture (Rect position, Texture image) { Draw ("Texture", position, null, image == null ? "" : image.name); }

		static void Draw (string kind, Rect position, string style, string text)
		{
			drawn.Add (new Drawn (kind, position, style, text, color.a));
		}
	}

	public enum EventType { Repaint }

	/// <summary>The GUI event OnGUI is called for: the stand-in calls OnGUI once a frame, to repaint.</summary>
	public class Event
	{
		public static Event current = new Event ();
		public EventType type = EventType.Repaint;
	}

	public class GUIElement : Behaviour
	{
		public virtual bool HitTest (Vector3 screenPosition) { return false; }
	}

	/// <summary>Shown where its pixelInset lies, in screen pixels with y up.</summary>
	public class GUITexture : GUIElement
	{
		public Rect pixelInset;
		public override bool HitTest (Vector3 screenPosition) { return pixelInset.Contains (screenPosition); }
	}
}
