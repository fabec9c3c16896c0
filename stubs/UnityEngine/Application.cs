// Stand-in for the Unity engine: scenes in build order, scene loading and opening addresses.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		internal static readonly List<string> sceneNames = new List<string>();
		internal static readonly List<Action> sceneBuilders = new List<Action>();

		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get { return sceneNames[loadedLevel]; } }

		/// <summary>
		/// Registers the next scene of the build order with the host's builder for it.
		/// </summary>
		public static void AddScene(string name, Action build)
		{
			sceneNames.Add(name);
			sceneBuilders.Add(build);
		}

		public static void LoadLevel(int index)
		{
			Engine.Load(index);
		}

		public static void LoadLevel(string name)
		{
			Engine.Load(sceneNames.IndexOf(name));
		}

		public static void LoadLevelAsync(string levelName)
		{
			LoadLevel(levelName);
		}

		/// <summary>
		/// Prints the address; nothing is opened.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}
}
