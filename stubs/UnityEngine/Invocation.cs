// Stand-in for the Unity engine: one pending Invoke of a script.
namespace UnityEngine
{
	internal class Invocation
	{
		public string method;
		public float time;
		public float repeat;
	}
}
