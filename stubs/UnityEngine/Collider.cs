// Stand-in for the Unity engine: a box that the character stands on, or a trigger it passes through.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = Vector3.one;

		public virtual Bounds bounds { get { return new Bounds(transform.position + center, size); } }
	}
}
