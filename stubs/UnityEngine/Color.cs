// Stand-in for the Unity engine: a colour.
namespace UnityEngine
{
	public struct Color
	{
		public float r;
		public float g;
		public float b;

		public static Color white { get { return new Color { r = 1, g = 1, b = 1 }; } }
	}
}
