// Stand-in for the Unity engine: a rotation kept as Euler angles in degrees.
namespace UnityEngine
{
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return Euler(new Vector3(x, y, z));
		}

		public static Quaternion Euler(Vector3 euler)
		{
			return new Quaternion { eulerAngles = new Vector3(euler.x % 360, euler.y % 360, euler.z % 360) };
		}
	}
}
