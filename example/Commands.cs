using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Player input as typed commands: click, key, hold, release, swipe and wait, at 60 frames a second.
/// </summary>
public static class Commands
{
	/// <summary>
	/// Runs one command line and the frames it takes.
	/// </summary>
	public static void Run(string line)
	{
		string[] a = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0)
			return;
		string n = a.Length > 1 ? a[1].Trim() : "";
		bool held = a[0] == "hold";
		switch (a[0])
		{
			case "click":
				GameObject go = GameObject.Find(n);
				if (go == null)
					Console.WriteLine("no " + n);
				else
				{
					go.SendMessage("OnMouseDown");
					go.SendMessage("OnMouseUpAsButton");
				}
				Engine.Tick();
				return;
			case "key" when Enum.TryParse(n, true, out KeyCode k):
				Input.SetKey(k, true);
				Engine.Tick();
				Input.SetKey(k, false);
				return;
			case "hold":
			case "release":
				if (n == "mouse")
					Input.SetMouseButton(0, held);
				else if (Enum.TryParse(n, true, out KeyCode h))
					Input.SetKey(h, held);
				else
					break;
				Engine.Tick();
				return;
			case "swipe" when Swipe(n) is Vector3 m:
				Input.mousePosition = new Vector3(400, 300, 0);
				Input.SetMouseButton(0, true);
				Engine.Tick();
				Input.mousePosition += m;
				Input.SetMouseButton(0, false);
				Engine.Tick();
				return;
			case "wait" when float.TryParse(n, NumberStyles.Float, CultureInfo.InvariantCulture, out float s):
				Engine.Run(s);
				return;
		}
		Console.WriteLine("unknown: " + line);
	}

	static Vector3? Swipe(string d) => d switch
	{
		"left" => new Vector3(-100, 0, 0),
		"right" => new Vector3(100, 0, 0),
		"up" => new Vector3(0, 100, 0),
		"down" => new Vector3(0, -100, 0),
		_ => null
	};
}
