// Stand-in for the Unity engine: an image, known by its name.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
