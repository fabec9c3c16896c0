/*
 * Turns one typed line into simulated input: the first word picks the action and the rest is its
 * target. Key and mouse state is set on Input around Engine.Tick calls, and wait passes its
 * seconds to Engine.Run. A line that matches no case, or whose target fails to parse, falls out of
 * the switch and is reported as unknown.
 */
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
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		string target = words.Length > 1 ? words[1].Trim() : "";
		// Only hold sets this true, so the shared hold/release branch presses for hold and lets go
		// for release.
		bool held = words[0] == "hold";
		switch (words[0])
		{
			case "click":
				GameObject go = GameObject.Find(target);
				if (go == null)
					Console.WriteLine("no " + target);
				else
				{
					go.SendMessage("OnMouseDown");
					go.SendMessage("OnMouseUpAsButton");
				}
				Engine.Tick();
				return;
			// A key press lasts exactly one tick: down, one tick, then up, with no tick after the
			// release.
			case "key" when Enum.TryParse(target, true, out KeyCode key):
				Input.SetKey(key, true);
				Engine.Tick();
				Input.SetKey(key, false);
				return;
			case "hold":
			case "release":
				// An unrecognised target breaks out to the unknown message without ticking.
				if (target == "mouse")
					Input.SetMouseButton(0, held);
				else if (Enum.TryParse(target, true, out KeyCode heldKey))
					Input.SetKey(heldKey, held);
				else
					break;
				Engine.Tick();
				return;
			case "swipe" when Swipe(target) is Vector3 move:
				Input.mousePosition = new Vector3(400, 300, 0);
				Input.SetMouseButton(0, true);
				Engine.Tick();
				// The 100-pixel move and the release both land before the second tick, so that
				// frame sees a release over Character's 50-pixel swipe threshold.
				Input.mousePosition += move;
				Input.SetMouseButton(0, false);
				Engine.Tick();
				return;
			case "wait" when float.TryParse(target, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
				Engine.Run(seconds);
				return;
		}
		Console.WriteLine("unknown: " + line);
	}

	static Vector3? Swipe(string direction) => direction switch
	{
		"left" => new Vector3(-100, 0, 0),
		"right" => new Vector3(100, 0, 0),
		"up" => new Vector3(0, 100, 0),
		"down" => new Vector3(0, -100, 0),
		_ => null
	};
}
