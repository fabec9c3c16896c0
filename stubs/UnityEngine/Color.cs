// Stand-in for the Unity engine: a colour.
namespace UnityEngine
{
	public struct Color
	{
		public static Color white { get { return new Color(); } }
	}
}
