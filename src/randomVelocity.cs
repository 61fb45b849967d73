/*
 * At start, sets a random velocity with each local axis between minVel and maxVel, converted to
 * world space.
 */
using UnityEngine;

public class randomVelocity : MonoBehaviour {
		public Vector3 minVel;
		public Vector3 maxVel;
	
	void Start () {
		rigidbody.velocity = transform.TransformDirection(Random.Range(minVel.x, maxVel.x), Random.Range(minVel.y, maxVel.y), Random.Range(minVel.z, maxVel.z));
	}
	
	void Update () {
	
	}
}
