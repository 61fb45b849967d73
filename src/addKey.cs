/*
 * Key pickup that replaces the Spawn Elevator marker with a copy of the Elevator object flagged as
 * the secret one; with no marker in the scene, the key removes itself at Start.
 */
using UnityEngine;

public class addKey : MonoBehaviour {

	public AudioClip deathSound;

	void OnTriggerEnter(Collider other)
	{
		if(other.name == "Player")
		{
			GameObject Elevator = Instantiate(GameObject.Find("Elevator"), GameObject.Find ("Spawn Elevator").transform.position, GameObject.Find ("Spawn Elevator").transform.rotation) as GameObject;
			Elevator.GetComponent<elevatorScript>().SECRET = true;
			Elevator.GetComponent<elevatorScript>().finalBoss = false;
			Destroy(GameObject.Find ("Spawn Elevator"));
			// Plays from a temporary source, so the sound outlives this object's Destroy.
			AudioSource.PlayClipAtPoint(deathSound, transform.position);
			Destroy(gameObject);
		}
	}

	// Use this for initialization
	void Start () {
	
		transform.parent = null;
		
		if(!GameObject.Find ("Spawn Elevator"))
		{
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	
	
	}
}
