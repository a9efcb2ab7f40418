// Engine stand-in (Unity is not served by any registry): objects, components and the transform
// hierarchy, as the game's scripts and the example use them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>A destroyed object counts as missing, as in the engine.</summary>
		public static implicit operator bool (Object obj) { return obj != null && !obj.destroyed; }

		/// <summary>Destroys obj at the end of the frame once t seconds of scaled time have passed.</summary>
		public static void Destroy (Object obj, float t = 0f) { Engine.Destroy (obj, t); }

		/// <summary>Copies a GameObject, its children and their components into the scene.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Engine.Copy ((GameObject)original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public override string ToString () { return name; }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			Attach (new Transform ());
			Engine.Register (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) { active = value; }

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T)
					return (T)(object)c;
			return default (T);
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		/// <summary>Also adds each component that the type's [RequireComponent] names and the object lacks.</summary>
		public Component AddComponent (Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (components.Find (c => need.type.IsInstanceOfType (c)) == null)
					AddComponent (need.type);
			return Attach ((Component)Activator.CreateInstance (type));
		}

		internal Component Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public static GameObject Find (string name) { return Engine.FindActive (go => go.name == name); }
		public static GameObject FindWithTag (string tag) { return Engine.FindActive (go => go.tag == tag); }
		public static GameObject FindGameObjectWithTag (string tag) { return FindWithTag (tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		internal Component Copy ()
		{
			Component c = (Component)MemberwiseClone ();
			MonoBehaviour m = c as MonoBehaviour;
			if (m != null)
				m.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the routine at once up to its first yield; the engine resumes it on later frames.</summary>
		public void StartCoroutine (IEnumerator routine) { Engine.StartCoroutine (this, routine); }

		/// <summary>Calls the named method after time seconds, then every repeatRate seconds, in scaled time.</summary>
		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.InvokeRepeating (this, methodName, time, repeatRate);
		}
	}

	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		public Transform parent { get; private set; }
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		/// <summary>Hangs this transform under p, keeping its local position and rotation.</summary>
		public void SetParent (Transform p)
		{
			if (parent != null)
				parent.children.Remove (this);
			parent = p;
			if (p != null)
				p.children.Add (this);
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse (parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		public Vector3 localEulerAngles {
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler (value); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
	}
}
