// Stand-in for the Unity engine: a game object with its components, hierarchy and active state.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Keeps every object in one static list that Find searches and scene loads clear, and Refresh
	/// walks the hierarchy to send Awake, OnEnable and OnDisable where the active state changed.
	/// Unlike Unity, SetActive prints the name with shown or hidden outside scene building, and
	/// SendMessage passes silently over a script without the method, where Unity logs an error.
	/// </summary>
	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		internal bool destroyed;
		bool active = true;
		bool wasActive;

		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			all.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public static GameObject Find(string name)
		{
			return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (wasActive && component is MonoBehaviour behaviour)
				Wake(behaviour);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy)
				return new T[0];
			return GetComponents<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>(includeInactive))).ToArray();
		}

		internal IEnumerable<T> GetComponents<T>()
		{
			return components.OfType<T>();
		}

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			if (!Engine.building)
				Console.WriteLine(name + (value ? " shown" : " hidden"));
			Refresh();
		}

		/// <summary>
		/// Sends Awake, OnEnable and OnDisable down the hierarchy where the active state changed.
		/// </summary>
		internal void Refresh()
		{
			if (Engine.building || destroyed)
				return;
			bool now = activeInHierarchy;
			if (now != wasActive)
			{
				wasActive = now;
				foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
				{
					if (now)
						Wake(behaviour);
					else if (behaviour.awoken)
						Engine.Send(behaviour, "OnDisable");
				}
			}
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Refresh();
		}

		static void Wake(MonoBehaviour behaviour)
		{
			if (!behaviour.awoken)
			{
				behaviour.awoken = true;
				Engine.Send(behaviour, "Awake");
			}
			if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
				Engine.Send(behaviour, "OnEnable");
		}

		/// <summary>
		/// Calls the named method on every script of this object, if it has one.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
				Engine.Send(behaviour, methodName, value);
		}
	}
}
