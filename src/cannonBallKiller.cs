/*
 * Once the rigidbody's speed drops under 3, replaces the ball with the deadCannonBall prefab in
 * the same position and rotation.
 */
using UnityEngine;

public class cannonBallKiller : MonoBehaviour {
	Rigidbody myBody;
	public GameObject deadCannonBall;

	void Start () {
		myBody = rigidbody;
	}
	
	void Update () {
		if(myBody.velocity.magnitude<3){
			Instantiate(deadCannonBall, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
}
