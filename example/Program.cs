using System;
using UnityEngine;

/// <summary>
/// Starts the game at its first scene and feeds it the lines typed on standard input.
/// </summary>
public static class Program
{
	static void Main()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		string line;
		while ((line = Console.ReadLine()) != null)
			Commands.Run(line);
	}
}
