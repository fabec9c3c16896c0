// Stand-in for the Unity engine: editor drawing aids; nothing is drawn here.
namespace UnityEngine
{
	public static class Gizmos
	{
		public static Color color;

		public static void DrawSphere(Vector3 center, float radius)
		{
		}
	}
}
