// Stand-in for the Unity engine: Object, GameObject and the components that the scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null);
		}

		// Copies a GameObject with its components and children into the scene.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var copy = ((GameObject)original).Copy ();
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// Takes the object out of the scene at once; Unity waits for the end of the frame.
		public static void Destroy (Object obj)
		{
			((GameObject)obj).transform.SetParent (null, false);
			PlayerLoop.roots.Remove ((GameObject)obj);
		}

		public static T[] FindObjectsOfType<T> () where T : Object
		{
			return PlayerLoop.ActiveObjects ().SelectMany (go => new Object[] { go }.Concat (go.components)).OfType<T> ().ToArray ();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			PlayerLoop.roots.Add (this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			active = value;
		}

		public Component GetComponent (Type type)
		{
			return components.FirstOrDefault (type.IsInstanceOfType);
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		// Active objects only, this one first, then its children depth first.
		public T[] GetComponentsInChildren<T> ()
		{
			return Tree (true).SelectMany (go => go.components.OfType<T> ()).ToArray ();
		}

		public T GetComponentInChildren<T> ()
		{
			return GetComponentsInChildren<T> ().FirstOrDefault ();
		}

		public Component AddComponent (Type type)
		{
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		// Calls the method on every behaviour of this object and its active children; a missing receiver is no error.
		public void BroadcastMessage (string methodName, SendMessageOptions options)
		{
			foreach (var behaviour in GetComponentsInChildren<MonoBehaviour> ())
				PlayerLoop.Send (behaviour, methodName);
		}

		public static GameObject Find (string name)
		{
			return PlayerLoop.ActiveObjects ().FirstOrDefault (go => go.name == name);
		}

		// This object, then its children depth first; with activeOnly, inactive objects and all below them are left out.
		internal IEnumerable<GameObject> Tree (bool activeOnly)
		{
			if (activeOnly && !active)
				return Enumerable.Empty<GameObject> ();
			return new[] { this }.Concat (transform.children.SelectMany (child => child.gameObject.Tree (activeOnly)));
		}

		internal GameObject Copy ()
		{
			var copy = new GameObject (name);
			copy.active = active;
			copy.transform.localEulerAngles = transform.localEulerAngles;
			foreach (var component in components.Where (c => !(c is Transform))) {
				var added = copy.AddComponent (component.GetType ());
				for (var type = component.GetType (); type != typeof (MonoBehaviour) && type != typeof (Component); type = type.BaseType)
					foreach (var field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue (added, field.GetValue (component));
			}
			foreach (var child in transform.children.ToList ())
				child.gameObject.Copy ().transform.SetParent (copy.transform, false);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Vector3 euler;

		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Transform parent { get; private set; }

		// Read back in 0..360, as Unity does.
		public Vector3 localEulerAngles {
			get { return new Vector3 (Wrap (euler.x), Wrap (euler.y), Wrap (euler.z)); }
			set { euler = value; }
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			euler = new Vector3 (euler.x + xAngle, euler.y + yAngle, euler.z + zAngle);
		}

		// Positions are not composed with the parent's here, so worldPositionStays changes nothing.
		public void SetParent (Transform newParent, bool worldPositionStays)
		{
			if (parent != null)
				parent.children.Remove (this);
			else
				PlayerLoop.roots.Remove (gameObject);
			parent = newParent;
			if (parent != null)
				parent.children.Add (this);
			else
				PlayerLoop.roots.Add (gameObject);
		}

		// The children, copied, so that a loop over them may destroy them.
		public IEnumerator GetEnumerator ()
		{
			return children.ToList ().GetEnumerator ();
		}

		static float Wrap (float angle)
		{
			return (angle % 360 + 360) % 360;
		}
	}

	public class RectTransform : Transform
	{
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation { get; set; }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine (string methodName)
		{
			PlayerLoop.StartCoroutine (this, (IEnumerator)Call (methodName));
		}

		// Lifecycle and message methods are found by name, private ones too.
		internal object Call (string methodName)
		{
			var method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return method == null ? null : method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
