using UnityEngine;

/// <summary>
/// Puts textureHulk on the shared material at start.
/// </summary>
public class CambiaTextura : MonoBehaviour {

	public Material mat;
	public Texture textureHulk;
	// Use this for initialization
	void Start () {
	
		mat.SetTexture ("_MainTex", textureHulk);
	}
}
