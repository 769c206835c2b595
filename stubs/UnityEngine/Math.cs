// Stand-in for the Unity engine (4.x API): its math types, only the members the game's scripts call.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Ignores x and y and builds a turn about z alone, unlike Unity, whose Euler combines all
	/// three angles.
	/// </summary>
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 up { get { return new Vector2 (0, 1); } }
		public static Vector2 right { get { return new Vector2 (1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y); } }
		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static Vector2 operator - (Vector2 a) { return new Vector2 (-a.x, -a.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static Vector2 operator * (float d, Vector2 a) { return a * d; }
		public static Vector2 operator / (Vector2 a, float d) { return new Vector2 (a.x / d, a.y / d); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 Scale (Vector3 a, Vector3 b) { return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z); }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public override string ToString () { return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	/// <summary>
	/// A rotation; the 2D game only turns about z, so Euler and eulerAngles use z alone.
	/// </summary>
	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }
		public static Quaternion Euler (float x, float y, float z)
		{
			double half = z * Math.PI / 360;
			return new Quaternion (0, 0, (float)Math.Sin (half), (float)Math.Cos (half));
		}
		/// <summary>
		/// Gives only the z angle, wrapped into 0 to 360, with x and y always 0, while Unity
		/// derives all three angles from the rotation.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				float angle = (float)(2 * Math.Atan2 (z, w) * 180 / Math.PI) % 360;
				return new Vector3 (0, 0, angle < 0 ? angle + 360 : angle);
			}
		}
		public static Quaternion Inverse (Quaternion q) { return new Quaternion (-q.x, -q.y, -q.z, q.w); }
		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		/// <summary>
		/// Rotates only about z, using w and z (c is the cosine and s the sine of the angle) and
		/// ignoring q.x and q.y, while Unity applies the full rotation.
		/// </summary>
		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			float c = q.w * q.w - q.z * q.z, s = 2 * q.w * q.z;
			return new Vector3 (v.x * c - v.y * s, v.x * s + v.y * c, v.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color (1, 1, 1, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
		public override string ToString () { return string.Format ("{0:0},{1:0} {2:0}x{3:0}", x, y, width, height); }
	}

	public static class Mathf
	{
		public static float Clamp01 (float value) { return value < 0 ? 0 : value > 1 ? 1 : value; }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp01 (t); }
		public static int RoundToInt (float f) { return (int)Math.Round (f, MidpointRounding.ToEven); }
		public static int CeilToInt (float f) { return (int)Math.Ceiling (f); }
	}

	public static class Random
	{
		static System.Random random = new System.Random ();
		public static Vector2 insideUnitCircle {
			get {
				double angle = random.NextDouble () * 2 * Math.PI, radius = Math.Sqrt (random.NextDouble ());
				return new Vector2 ((float)(Math.Cos (angle) * radius), (float)(Math.Sin (angle) * radius));
			}
		}
	}
}
