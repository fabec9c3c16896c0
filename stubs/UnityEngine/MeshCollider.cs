// Stand-in for the Unity engine: a mesh collider, taken as the box of the object's renderer.
namespace UnityEngine
{
	public class MeshCollider : Collider
	{
		public override Bounds bounds { get { return renderer.bounds; } }
	}
}
