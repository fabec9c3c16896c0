// Stand-in for the Unity engine: a material whose textures are swapped by name.
using System;

namespace UnityEngine
{
	public class Material : Object
	{
		public void SetTexture(string propertyName, Texture texture)
		{
			Console.WriteLine("material " + propertyName + ": " + texture.name);
		}
	}
}
