using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program afresh for each test, with its own save file, and reads what it prints.
/// </summary>
public abstract class GameTest
{
	protected static readonly string save = Path.Combine(Path.GetTempPath(), "game-test.prefs");
	protected StringWriter screen;

	protected GameTest()
	{
		File.Delete(save);
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", save);
		GameManager.startWithStore = false;
		Restart();
	}

	/// <summary>
	/// Quits and starts the program again from the splash; the save file stays.
	/// </summary>
	protected void Restart()
	{
		Engine.Reset();
		screen = new StringWriter();
		Console.SetOut(screen);
		Scenes.Register();
		Application.LoadLevel(0);
	}

	protected void Play(params string[] lines)
	{
		foreach (string line in lines)
			Commands.Run(line);
	}

	/// <summary>
	/// Loads a world as its intro does, straight into the run unless startWithStore is set.
	/// </summary>
	protected Character EnterWorld(string world)
	{
		ApplicationManager.levelSelected = world;
		Application.LoadLevel(world);
		Play("wait 0.1");
		return GameManager.mainCharacter;
	}

	/// <summary>
	/// Puts the character just left of the named object, standing on the ground.
	/// </summary>
	protected void MoveBefore(string name, float distance = 1.5f)
	{
		Vector3 target = GameObject.Find(name).transform.position;
		GameManager.mainCharacter.transform.position = new Vector3(target.x - distance, 1, 0);
	}

	protected bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected bool Printed(string text)
	{
		return screen.ToString().Contains(text);
	}
}
