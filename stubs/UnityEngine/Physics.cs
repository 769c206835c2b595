// Stand-in for the Unity engine (4.x API): plain 2D physics. Bodies move by their velocity and turn by
// their angular velocity; there is no gravity and no collision response, only the contact messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode2D { Force, Impulse }

	public struct LayerMask
	{
		public int value;
		public static implicit operator LayerMask (int value) { return new LayerMask { value = value }; }
		public static implicit operator int (LayerMask mask) { return mask.value; }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity, centerOfMass;
		public float angularVelocity, mass = 1, gravityScale = 1;
		public bool isKinematic, fixedAngle;

		/// <summary>Force acts over one physics step, an impulse at once; both over mass.</summary>
		public void AddForce (Vector2 force, ForceMode2D mode = ForceMode2D.Force)
		{
			if (!isKinematic) {
				velocity = velocity + force / mass * (mode == ForceMode2D.Force ? Engine.step : 1);
			}
		}

		/// <summary>Turns faster by torque over mass for one physics step, in degrees per second.</summary>
		public void AddTorque (float torque)
		{
			if (!isKinematic) {
				angularVelocity += torque / mass * Engine.step;
			}
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	/// <summary>An axis-aligned box of size around its transform's position; rotation and scale are left out.</summary>
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);
	}

	public class Collision2D
	{
		public GameObject gameObject { get; internal set; }
	}

	public class Joint2D : Behaviour
	{
	}

	public class SpringJoint2D : Joint2D
	{
	}

	public class HingeJoint2D : Joint2D
	{
	}

	public class WheelJoint2D : Joint2D
	{
		public bool useMotor;
	}

	public static class Physics2D
	{
		static HashSet<Tuple<BoxCollider2D, BoxCollider2D>> touching = new HashSet<Tuple<BoxCollider2D, BoxCollider2D>> ();

		/// <summary>A collider on a masked layer within radius of point, or null.</summary>
		public static Collider2D OverlapCircle (Vector2 point, float radius, LayerMask layerMask)
		{
			foreach (BoxCollider2D box in Boxes ()) {
				Vector2 c = box.transform.position, half = box.size / 2;
				float dx = Math.Max (Math.Abs (point.x - c.x) - half.x, 0), dy = Math.Max (Math.Abs (point.y - c.y) - half.y, 0);
				if ((layerMask.value & 1 << box.gameObject.layer) != 0 && dx * dx + dy * dy <= radius * radius) {
					return box;
				}
			}
			return null;
		}

		/// <summary>Moves the bodies, then sends enter and exit messages for each pair that starts or stops overlapping.</summary>
		internal static void Step (float dt)
		{
			foreach (GameObject go in Engine.objects.ToArray ()) {
				Rigidbody2D body = go.GetComponent<Rigidbody2D> ();
				if (body != null && !body.isKinematic && go.activeInHierarchy) {
					if (body.fixedAngle) {
						body.angularVelocity = 0;
					}
					go.transform.Rotate (new Vector3 (0, 0, body.angularVelocity * dt));
					go.transform.position = go.transform.position + (Vector3)(body.velocity * dt);
				}
			}
			List<BoxCollider2D> boxes = Boxes ();
			HashSet<Tuple<BoxCollider2D, BoxCollider2D>> now = new HashSet<Tuple<BoxCollider2D, BoxCollider2D>> ();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					if (Overlap (boxes [i], boxes [j]) && (BodyOf (boxes [i].transform) != null || BodyOf (boxes [j].transform) != null)) {
						now.Add (Tuple.Create (boxes [i], boxes [j]));
					}
				}
			}
			foreach (Tuple<BoxCollider2D, BoxCollider2D> pair in now) {
				if (!touching.Contains (pair)) {
					Contact (pair, "Enter2D");
				}
			}
			foreach (Tuple<BoxCollider2D, BoxCollider2D> pair in touching) {
				if (!now.Contains (pair) && boxes.Contains (pair.Item1) && boxes.Contains (pair.Item2)) {
					Contact (pair, "Exit2D");
				}
			}
			touching = now;
		}

		static void Contact (Tuple<BoxCollider2D, BoxCollider2D> pair, string when)
		{
			if (pair.Item1.isTrigger || pair.Item2.isTrigger) {
				Engine.SendAll (pair.Item1.gameObject, "OnTrigger" + when, pair.Item2);
				Engine.SendAll (pair.Item2.gameObject, "OnTrigger" + when, pair.Item1);
			} else {
				Engine.SendAll (pair.Item1.gameObject, "OnCollision" + when, new Collision2D { gameObject = BodyOf (pair.Item2.transform) ?? pair.Item2.gameObject });
				Engine.SendAll (pair.Item2.gameObject, "OnCollision" + when, new Collision2D { gameObject = BodyOf (pair.Item1.transform) ?? pair.Item1.gameObject });
			}
		}

		static List<BoxCollider2D> Boxes ()
		{
			List<BoxCollider2D> boxes = new List<BoxCollider2D> ();
			foreach (GameObject go in Engine.objects) {
				BoxCollider2D box = go.GetComponent<BoxCollider2D> ();
				if (box != null && box.enabled && go.activeInHierarchy) {
					boxes.Add (box);
				}
			}
			return boxes;
		}

		static bool Overlap (BoxCollider2D a, BoxCollider2D b)
		{
			Vector2 d = a.transform.position - b.transform.position;
			return Math.Abs (d.x) < (a.size.x + b.size.x) / 2 && Math.Abs (d.y) < (a.size.y + b.size.y) / 2;
		}

		/// <summary>The object of the rigidbody a collider is attached to: on its own object or its nearest parent, or null.</summary>
		static GameObject BodyOf (Transform t)
		{
			return t == null ? null : t.GetComponent<Rigidbody2D> () != null ? t.gameObject : BodyOf (t.parent);
		}
	}
}
