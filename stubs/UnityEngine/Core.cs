// Stand-in for the Unity engine (4.x API): objects, components and transforms, only the members the
// game's scripts and the host call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string ownName;
		public virtual string name { get { return ownName; } set { ownName = value; } }

		static bool Alive (Object o) { return (object)o != null && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return Alive (a) ? (object)a == (object)b : !Alive (b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return Alive (o); }
		public override bool Equals (object o) { return base.Equals (o); }
		public override int GetHashCode () { return base.GetHashCode (); }

		/// <summary>Marks a GameObject (with its children) or a component; it goes at the end of the phase.</summary>
		public static void Destroy (Object obj)
		{
			if (Alive (obj)) {
				Engine.doomed.Add (obj);
			}
		}

		/// <summary>Copies a GameObject with its components (not its children) into the scene.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// The cast throws for a component here; Unity accepts one and copies its whole object,
			// children included.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			// Any tag string is accepted here, while Unity throws for a tag not defined in the
			// project.
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.activeSelf = source.activeSelf;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components) {
				if (!(c is Transform)) {
					copy.Attach (c.Copy ());
				}
			}
			return copy;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : (GameObject)target;
			go.kept = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool kept, asset;
		internal List<Component> components = new List<Component> ();
		public Transform transform { get; private set; }
		public bool activeSelf { get; internal set; }

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform ();
			Attach (transform);
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive (bool value) { activeSelf = value; }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }

		internal void Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour && !asset && !Engine.building) {
				Engine.Send ((MonoBehaviour)c, "Awake", null);
			}
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			Attach (c);
			return c;
		}

		public Component GetComponent (Type type)
		{
			return components.Find (c => type.IsInstanceOfType (c) && !c.destroyed);
		}
		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof(T)); }

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.name == name && !o.destroyed && o.activeInHierarchy);
		}

		/// <summary>Calls the method on every MonoBehaviour of this object, as a wired UI event would.</summary>
		public void SendMessage (string methodName)
		{
			foreach (Component c in components.ToArray ()) {
				if (c is MonoBehaviour) {
					Engine.Send ((MonoBehaviour)c, methodName, null);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		internal Component Copy () { return (Component)MemberwiseClone (); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Calls the named method after the given seconds of scaled time.</summary>
		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (new KeyValuePair<float, Action> (Time.time + time, () => {
				if (!destroyed) {
					Engine.Send (this, methodName, null);
				}
			}));
		}

		public static void print (object message) { Debug.Log (message); }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		public Transform parent { get; private set; }
		internal List<Transform> children = new List<Transform> ();

		public Vector3 position {
			get { return parent == null ? localPosition : parent.TransformPoint (localPosition); }
			set { localPosition = parent == null ? value : parent.InverseTransformPoint (value); }
		}
		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		public Vector3 TransformPoint (Vector3 point)
		{
			return position + rotation * Vector3.Scale (LossyScale (), point);
		}
		public Vector3 InverseTransformPoint (Vector3 point)
		{
			Vector3 local = Quaternion.Inverse (rotation) * (point - position), scale = LossyScale ();
			return new Vector3 (local.x / scale.x, local.y / scale.y, local.z / scale.z);
		}
		Vector3 LossyScale () { return parent == null ? localScale : Vector3.Scale (parent.LossyScale (), localScale); }

		/// <summary>Moves along this transform's own axes.</summary>
		public void Translate (Vector3 translation) { position = position + rotation * translation; }
		/// <summary>
		/// Only the z angle is used here, while Unity's Rotate turns about all three axes.
		/// </summary>
		public void Rotate (Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler (0, 0, eulerAngles.z); }

		/// <summary>Reparents, keeping the world position and rotation.</summary>
		public void SetParent (Transform newParent)
		{
			Vector3 p = position;
			Quaternion r = rotation;
			if (parent != null) {
				parent.children.Remove (this);
			}
			parent = newParent;
			if (newParent != null) {
				newParent.children.Add (this);
			}
			position = p;
			rotation = r;
		}
	}
}
