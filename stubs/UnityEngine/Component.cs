// Stand-in for the Unity engine: a part attached to a game object.
namespace UnityEngine
{
	/// <summary>
	/// Forwards name, tag, transform, renderer and component lookups to the owning game object.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public Renderer renderer { get { return gameObject.renderer; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return gameObject.GetComponentsInChildren<T>(includeInactive);
		}
	}
}
