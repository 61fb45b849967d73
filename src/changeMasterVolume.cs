using UnityEngine;

/// <summary>
/// Changes the master volume based on a supplied float argument
/// </summary>
public class changeMasterVolume : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// AudioListener.volume scales all audio globally; 0 is silent and 1 is full volume.
	/// </summary>
	public void setVolume(float vol) {
		AudioListener.volume = vol;
	}
}
