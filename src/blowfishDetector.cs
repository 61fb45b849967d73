using UnityEngine;

/// <summary>
/// Picks between the blowfish and a random item at spawn. The blowfish stays only if the
/// achievement is unlocked, the player has none and none exists in the scene. Otherwise the item
/// stays.
/// </summary>
public class blowfishDetector : MonoBehaviour { //called whenever our stuff in the breakable boxes spawn
	public GameObject blowfish; //the blowfish we may or may not delete
	public GameObject randomItem; //if the blowfish is not spawning we need random items to be spawned instead
	// Use this for initialization
	void Start () {
		if(!GameObject.Find ("Achievements").GetComponent<achievementData>().notWorthTheTrouble){ //if we dont have the 'notWorthTheTrouble' achievement
			Destroy (blowfish); //destroy the blowfish
		} else if(!GameObject.Find ("Player").GetComponent<controls>().blowfish && !GameObject.Find ("blowFishPrefab(Clone)")){ //if we dont already have a blowfish or one wasn't already spawned
			Destroy (randomItem); //remove the random item so the blowfish stays
		} else {
			Destroy (blowfish); //keep the random item instead
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
