// Stand-in for the Unity engine: a box collider.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
	}
}
