// Stand-in for the Unity engine: a script, with its messages and timed calls by method name.
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;
		internal readonly List<Invocation> invokes = new List<Invocation>();

		public bool enabled = true;

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new Invocation { method = methodName, time = time, repeat = -1 });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new Invocation { method = methodName, time = time, repeat = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			invokes.RemoveAll(i => i.method == methodName);
		}
	}
}
