// Stand-in for the Unity engine: what draws an object; here only its box of a given size.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public Vector3 size = Vector3.one;

		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}
}
