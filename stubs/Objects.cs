// Stand-in for the Unity engine (not Unity itself): the objects, components and behaviours that the
// game's scripts use, with only the members they call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
#pragma warning disable 660, 661 // == treats a destroyed object as null, as Unity does; Equals stays by reference
	public class Object
	{
		internal static readonly List<Object> Live = new List<Object>();
		internal bool destroyed;
		private string objectName;

		protected Object()
		{
			Live.Add(this);
		}

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>A live object of that type whose GameObject is active in the hierarchy.</summary>
		public static Object FindObjectOfType(Type type)
		{
			return Live.OfType<Component>().FirstOrDefault(c => type.IsInstanceOfType(c) && c.gameObject.activeInHierarchy);
		}

		public static void Destroy(Object obj)
		{
			// Destruction is immediate in this stub, while Unity defers it until after the current
			// frame's Update loop.
			obj.DestroyNow();
		}

		internal virtual void DestroyNow()
		{
			destroyed = true;
			Live.Remove(this);
		}

		private static bool IsNull(Object obj)
		{
			return ReferenceEquals(obj, null) || obj.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}
	}
#pragma warning restore 660, 661

	public sealed class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();
		private readonly List<GameObject> children = new List<GameObject>();
		private readonly GameObject parent;

		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			this.parent = parent;
			if (parent != null)
				parent.children.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy { get { return activeSelf && (parent == null || parent.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// No Awake or OnEnable is sent here, unlike Unity, which calls them when the component
			// is added to an active GameObject.
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>Itself first, then its children in order.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			return components.OfType<T>().Concat(children.SelectMany(child => child.GetComponentsInChildren<T>())).ToArray();
		}

		internal override void DestroyNow()
		{
			base.DestroyNow();
			foreach (var component in components.ToList())
				component.DestroyNow();
			foreach (var child in children.ToList())
				child.DestroyNow();
			if (parent != null)
				parent.children.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentsInChildren<T>().FirstOrDefault();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		private readonly List<IEnumerator> coroutines = new List<IEnumerator>();

		internal bool Running { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }

		/// <summary>Runs the routine up to its first yield now, and on from there in each frame.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add(routine);
		}

		internal void RunCoroutines()
		{
			// Coroutines of an inactive GameObject are only skipped and carry on once it is active
			// again, whereas Unity stops them for good when the GameObject is deactivated.
			foreach (var routine in coroutines.ToList())
			{
				var wait = routine.Current as WaitForSeconds;
				if (wait != null && (wait.seconds -= Time.deltaTime) > 0)
					continue;
				if (!routine.MoveNext())
					coroutines.Remove(routine);
			}
		}

		/// <summary>Logs to standard error, as the editor's log.</summary>
		public static void print(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	/// <summary>Yielded by a coroutine to wait that many seconds of scaled time.</summary>
	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
