using UnityEngine;

public class loadSpinner : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Loads the scene named "Menu", which must be in the build settings.
		Application.LoadLevel("Menu");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
