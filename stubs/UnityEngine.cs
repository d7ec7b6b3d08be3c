// Stands in for the Unity engine, which can't be had here: only the members that the game's
// scripts call, and Host, a small loop that plays the engine's part (frames, Awake, Start,
// Update, Invoke, trigger contacts). No rendering, physics, scenes or assets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Marks the object and its components dead at once in this stub, so it tests false right
		/// away. Unity finishes destroying it only at the end of the current frame.
		/// </summary>
		public static void Destroy (Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject gameObject)
				foreach (Component component in gameObject.components)
					component.destroyed = true;
		}

		public static T FindObjectOfType<T> () where T : Component
		{
			return Host.scene.Where (g => g && g.activeSelf).Select (g => g.GetComponent<T> ()).FirstOrDefault (c => c);
		}

		public static implicit operator bool (Object obj)
		{
			return obj != null && !obj.destroyed;
		}
	}

	public class GameObject : Object
	{
		public string tag;
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.scene.Add (this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Awake waits here for the next Host frame. Unity calls Awake on an active object during
		/// AddComponent itself.
		/// </summary>
		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			// In this stub a tag that is not defined just finds nothing. Unity throws for it.
			return Host.scene.FirstOrDefault (g => g && g.activeSelf && g.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time)
		{
			Host.invokes.Add ((this, Host.time + time, methodName));
		}
	}

	public class Collider : Component { }

	public class Animator : Behaviour { }

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return (float) Math.Sqrt (dx * dx + dy * dy + dz * dz);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 0.02 seconds for every frame in this stub. Unity's deltaTime varies from frame
		/// to frame.
		/// </summary>
		public const float deltaTime = 0.02f;
	}

	/// <summary>
	/// The engine's loop: plays frames of game time over the scene's objects, in Unity's order.
	/// </summary>
	public static class Host
	{
		internal static List<GameObject> scene = new List<GameObject> ();
		internal static List<(MonoBehaviour behaviour, float at, string method)> invokes = new List<(MonoBehaviour, float, string)> ();
		static int frames;

		public static float time { get { return frames * Time.deltaTime; } }

		public static void Run (float seconds)
		{
			for (int n = (int) Math.Round (seconds / Time.deltaTime); n > 0; n--) {
				List<MonoBehaviour> behaviours = scene.Where (g => g && g.activeSelf).SelectMany (g => g.components).OfType<MonoBehaviour> ().ToList ();
				foreach (MonoBehaviour b in behaviours)
					if (b && !b.awoken) {
						b.awoken = true;
						call (b, "Awake");
					}
				foreach (MonoBehaviour b in behaviours)
					if (b && b.enabled && !b.started) {
						b.started = true;
						call (b, "Start");
					}
				foreach (MonoBehaviour b in behaviours)
					if (b && b.enabled && b.gameObject.activeSelf)
						call (b, "Update");
				float now = time + 0.001f;
				var due = invokes.Where (i => i.at <= now).OrderBy (i => i.at).ToList ();
				invokes.RemoveAll (i => i.at <= now);
				foreach (var i in due)
					if (i.behaviour)
						method (i.behaviour, i.method).Invoke (i.behaviour, null);
				scene.RemoveAll (g => !g);
				frames++;
			}
		}

		/// <summary>
		/// A physics contact: other's Collider enters the trigger on zone.
		/// </summary>
		public static void Trigger (GameObject zone, GameObject other)
		{
			foreach (MonoBehaviour b in zone.components.OfType<MonoBehaviour> ().ToList ())
				call (b, "OnTriggerEnter", other.GetComponent<Collider> ());
		}

		public static void Clear ()
		{
			scene.Clear ();
			invokes.Clear ();
			frames = 0;
		}

		static MethodInfo method (MonoBehaviour b, string name)
		{
			return b.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		static void call (MonoBehaviour b, string name, params object[] args)
		{
			method (b, name)?.Invoke (b, args);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
