/*
 * These frustum tests move the bounds' centre to the camera's height, so vertical position is
 * ignored and only x and depth decide the result.
 */
using UnityEngine;

public static class RendererExtensions{
	
	public static bool PassedTheCamera (this Renderer renderer, Camera camera) {
		// PassedTheCamera is true only for renderers left of the camera's centre that are also
		// fully outside its view.
		if(renderer.transform.position.x > camera.transform.position.x){
			return false;
		}
		Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
		Bounds bounds = renderer.bounds;
		bounds.center = new Vector3(bounds.center.x, camera.transform.position.y, bounds.center.z);
		return !GeometryUtility.TestPlanesAABB(planes, bounds);
	}

	public static bool IsVisibleFrom (this Renderer renderer, Camera camera) {
		Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
		Bounds bounds = renderer.bounds;
		bounds.center = new Vector3(bounds.center.x, camera.transform.position.y, bounds.center.z);
		return GeometryUtility.TestPlanesAABB(planes, bounds);
	}
}
