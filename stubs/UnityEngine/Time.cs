// Stand-in for the Unity engine: frame time, scaled by timeScale.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
	}
}
