using UnityEngine;

public class blowfishAI : MonoBehaviour {
	//components
	private Transform myTransform;
	private Transform playerTransform;
	// Use this for initialization
	void Start () {
		myTransform = transform;
		playerTransform = GameObject.Find ("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 safeDistance = playerTransform.position - myTransform.position;
		// Homing is never re-enabled here, so inside 4 units the fish coasts on its last velocity.
		if(safeDistance.magnitude < 4){ //if player is close enough
			GetComponent<homing>().enabled = false; //stop moving twards him
		}
	}
}
