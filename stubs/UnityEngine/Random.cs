// Stand-in for the Unity engine: random numbers.
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>
		/// From min up to max, max left out.
		/// </summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}

		/// <summary>
		/// From min to max, both included.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * generator.Next((1 << 24) + 1) / (1 << 24);
		}
	}
}
