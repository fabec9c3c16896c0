// Stand-in for the Unity engine: what a character controller ran into.
namespace UnityEngine
{
	public class ControllerColliderHit
	{
		public Collider collider;

		public GameObject gameObject { get { return collider.gameObject; } }
	}
}
