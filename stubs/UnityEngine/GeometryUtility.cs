// Stand-in for the Unity engine: view planes of an orthographic camera and box tests against them.
namespace UnityEngine
{
	public static class GeometryUtility
	{
		/// <summary>
		/// Left, right, bottom, top, near and far planes, normals facing into the view.
		/// </summary>
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			Vector3 p = camera.transform.position;
			float halfHeight = camera.orthographicSize;
			float halfWidth = halfHeight * camera.aspect;
			return new Plane[]
			{
				new Plane(new Vector3(1, 0, 0), p - new Vector3(halfWidth, 0, 0)),
				new Plane(new Vector3(-1, 0, 0), p + new Vector3(halfWidth, 0, 0)),
				new Plane(new Vector3(0, 1, 0), p - new Vector3(0, halfHeight, 0)),
				new Plane(new Vector3(0, -1, 0), p + new Vector3(0, halfHeight, 0)),
				new Plane(new Vector3(0, 0, 1), p + new Vector3(0, 0, camera.nearClipPlane)),
				new Plane(new Vector3(0, 0, -1), p + new Vector3(0, 0, camera.farClipPlane)),
			};
		}

		/// <summary>
		/// False when the box lies wholly behind any one plane.
		/// </summary>
		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			foreach (Plane plane in planes)
			{
				Vector3 n = plane.normal;
				Vector3 farthest = new Vector3(n.x >= 0 ? bounds.max.x : bounds.min.x, n.y >= 0 ? bounds.max.y : bounds.min.y, n.z >= 0 ? bounds.max.z : bounds.min.z);
				if (plane.GetDistanceToPoint(farthest) < 0)
					return false;
			}
			return true;
		}
	}
}
