// Stand-in for the Unity engine: saved numbers, kept in one file so that they outlive a restart.
// The file is game.prefs in the working folder, or the one the PLAYERPREFS_FILE setting names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "game.prefs"; } }

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					if (File.Exists(FilePath))
						foreach (string[] pair in File.ReadAllLines(FilePath).Select(l => l.Split('=')))
							values[pair[0]] = int.Parse(pair[1]);
				}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value));
		}

		/// <summary>
		/// Drops what is held in memory, as a restart of the program does.
		/// </summary>
		internal static void Forget()
		{
			values = null;
		}
	}
}
