// Stand-in for the 2D Toolkit: a text; prints it when committed.
using System;
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text;

	public void Commit()
	{
		Console.WriteLine(name + ": " + text);
	}
}
