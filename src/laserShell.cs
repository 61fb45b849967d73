/*
 * Eases the local rotation back to identity at twice the player's rateOfFire, which is read once
 * at start.
 */
using UnityEngine;

public class laserShell : MonoBehaviour {
	Transform myTransform;
	float fireRate;
	
	void Start () {
		myTransform = transform;
		fireRate = GameObject.Find("Player").GetComponent<controls>().rateOfFire;
	}
	
	void Update () {		
		myTransform.localRotation = Quaternion.Lerp(myTransform.localRotation, Quaternion.identity, Time.deltaTime*2*fireRate);	
	}
}
