// Stand-in for the 2D Toolkit: a sprite; prints the one it is set to.
using System;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public void SetSprite(string spriteName)
	{
		Console.WriteLine(name + " shows " + spriteName);
	}
}
