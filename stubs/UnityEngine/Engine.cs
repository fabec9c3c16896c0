// Stand-in for the Unity engine's player loop, driven by the host: scene loads, frames, messages
// and timed calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60;

		internal static bool building;
		static bool inFrame;
		static int pendingScene = -1;
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>
		/// One frame: Start for new scripts, Update, due Invokes, LateUpdate, then a requested scene load.
		/// </summary>
		public static void Tick()
		{
			inFrame = true;
			Each("Start");
			Each("Update");
			foreach (MonoBehaviour behaviour in GameObject.all.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToArray())
				RunInvokes(behaviour);
			Each("LateUpdate");
			Input.EndFrame();
			inFrame = false;
			if (pendingScene >= 0)
				Load(pendingScene);
		}

		public static void Run(float seconds)
		{
			for (int frame = 0; frame < Math.Round(seconds / FrameTime); frame++)
				Tick();
		}

		/// <summary>
		/// Ends everything, as quitting the program does: objects, scenes, input and what the saves
		/// hold in memory.
		/// </summary>
		public static void Reset()
		{
			GameObject.all.Clear();
			Application.sceneNames.Clear();
			Application.sceneBuilders.Clear();
			Time.timeScale = 1;
			pendingScene = -1;
			Input.Clear();
			PlayerPrefs.Forget();
		}

		/// <summary>
		/// Loads at once between frames, or at the end of the frame that asked.
		/// </summary>
		internal static void Load(int index)
		{
			if (inFrame)
			{
				pendingScene = index;
				return;
			}
			pendingScene = -1;
			foreach (GameObject gameObject in GameObject.all.ToArray())
			{
				if (!Root(gameObject).keep)
				{
					gameObject.destroyed = true;
					GameObject.all.Remove(gameObject);
				}
			}
			Application.loadedLevel = index;
			Console.WriteLine("== scene " + Application.loadedLevelName + " ==");
			int first = GameObject.all.Count;
			building = true;
			try
			{
				Application.sceneBuilders[index]();
			}
			finally
			{
				building = false;
			}
			foreach (GameObject gameObject in GameObject.all.Skip(first).Where(g => g.transform.parent == null).ToArray())
				gameObject.Refresh();
		}

		static GameObject Root(GameObject gameObject)
		{
			return gameObject.transform.parent == null ? gameObject : Root(gameObject.transform.parent.gameObject);
		}

		/// <summary>
		/// Sends a frame message to the enabled scripts of active objects: Start once to each new one,
		/// the others only to started ones.
		/// </summary>
		static void Each(string message)
		{
			foreach (MonoBehaviour behaviour in GameObject.all.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToArray())
			{
				if (!behaviour.enabled || !behaviour.gameObject.activeInHierarchy || (message == "Start") == behaviour.started)
					continue;
				behaviour.started = true;
				Send(behaviour, message);
			}
		}

		static void RunInvokes(MonoBehaviour behaviour)
		{
			foreach (Invocation invocation in behaviour.invokes.ToArray())
			{
				invocation.time -= Time.deltaTime;
				if (invocation.time > 0 || behaviour.gameObject.destroyed)
					continue;
				if (invocation.repeat < 0)
					behaviour.invokes.Remove(invocation);
				else
					invocation.time += invocation.repeat;
				Send(behaviour, invocation.method);
			}
		}

		/// <summary>
		/// Calls a message as Unity does: the declaration lowest in the script's type chain, private
		/// ones included; a script without it is passed over.
		/// </summary>
		internal static void Send(MonoBehaviour behaviour, string message, object value = null)
		{
			if (behaviour.gameObject.destroyed)
				return;
			MethodInfo method = Find(behaviour.GetType(), message);
			if (method == null)
				return;
			try
			{
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		static MethodInfo Find(Type type, string message)
		{
			MethodInfo method;
			if (!messages.TryGetValue((type, message), out method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == message);
				messages[(type, message)] = method;
			}
			return method;
		}
	}
}
