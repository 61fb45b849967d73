using UnityEngine;

public class randomizeMainSplash : MonoBehaviour {

	public Texture[] textures;
	// Use this for initialization
	void Start () {
		// Random.Range with ints excludes the max, so any index is valid; an empty array throws
		// here.
		renderer.material.mainTexture = textures[Random.Range(0,textures.Length)];
	}
	
	// Update is called once per frame
	void Update () {

	}
}
