/*
 * Turns the object each frame to face along its rigidbody's velocity.
 */
using UnityEngine;

public class arrow : MonoBehaviour {
	Transform myTransform;
	
	void Start () {
		myTransform = transform;
	}
	
	void Update () {
		myTransform.forward = rigidbody.velocity.normalized;
	}
}
