// Stand-in for the Unity engine: an orthographic camera.
using System.Linq;

namespace UnityEngine
{
	public class Camera : Component
	{
		public float orthographicSize = 5;
		public float aspect = 16f / 9;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000;

		/// <summary>
		/// The first active camera tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get { return GameObject.all.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}
}
