// Stand-in for the Unity engine's objects and components (UnityEngine.Object, GameObject,
// Component, Behaviour, MonoBehaviour, Transform, Renderer): only what src/ and play/ call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>
		/// Puts a copy of a GameObject and its components into the scene, named "X(Clone)".
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
				if (c != source.transform)
					c.CopyTo (copy);
			return copy;
		}

		/// <summary>
		/// The object stops getting calls at once and leaves the scene at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj)
		{
			((GameObject)obj).destroyed = true;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).kept = true;
		}

		public static T FindObjectOfType<T> () where T : Component
		{
			foreach (GameObject o in Engine.scene)
				if (!o.destroyed && o.GetComponent<T> () != null)
					return o.GetComponent<T> ();
			return null;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool destroyed, kept;
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		/// <summary>
		/// A new object is active and stands in the current scene.
		/// </summary>
		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			Engine.scene.Add (this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)Add (new T ());
		}

		public Component AddComponent (string className)
		{
			return Add ((Component)Activator.CreateInstance (Type.GetType ("UnityEngine." + className)));
		}

		internal Component Add (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public Renderer renderer { get { return GetComponent<Renderer> (); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal void CopyTo (GameObject target)
		{
			Component copy = (Component)MemberwiseClone ();
			MonoBehaviour m = copy as MonoBehaviour;
			if (m != null)
				m.awoken = m.started = false;
			target.Add (copy);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>
		/// Runs the routine to its first yield now; the engine's frames resume it.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Resume (new Engine.Routine { owner = this, steps = routine });
		}
	}

	public class Transform : Component
	{
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 position;
		public Quaternion rotation;
	}

	public class Renderer : Component
	{
		public Material material;
		public bool enabled = true;
	}
}
