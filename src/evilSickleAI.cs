/*
 * Moves a thrown sickle that spins, slows from its launch velocity, and is then pulled back toward
 * the object named SickleHome with growing force. Touching the Gorton clone clears that boss's
 * putBack flag and removes the sickle, while touching the Player damages it.
 */
using UnityEngine;

public class evilSickleAI : MonoBehaviour {
	private Transform myTransform;
	private Rigidbody myBody;
	private float pullBack;
	public GameObject blood;
	public AudioClip hit;

	private Vector3 originalVel;
	private Vector3 meToHome;

	private Transform home;

	private float start = 0.1f;

	private void OnTriggerEnter(Collider other) {
		if (other.name == "Gorton(Clone)") {
			other.GetComponent<gortonBoss>().putBack = false;
			Destroy(gameObject);
		} else if (other.GetComponent<healthMessenger>() && other.name == "Player"){
			other.GetComponent<healthMessenger>().takeDamage(1, 0, true, false);
			audio.PlayOneShot(hit);
			Instantiate(blood, myTransform.position, Quaternion.identity);
		}
	}

	private void OnTriggerStay(Collider other) {
		if (other.name == "Gorton(Clone)") {
			other.GetComponent<gortonBoss>().putBack = false;
			Destroy(gameObject);
		} else if (other.GetComponent<healthMessenger>() && other.name == "Player"){
			other.GetComponent<healthMessenger>().takeDamage(1, 0, true, false);
			Instantiate(blood, myTransform.position, Quaternion.identity);
		}
	}


	void Start () {
		myBody = rigidbody;
		home = GameObject.Find("SickleHome").transform;
		myTransform = transform;

		originalVel = myBody.velocity;
	}
	
	void Update () {
		// After a 0.1 second delay the box collider is enabled, and the timer is then set to 10000
		// so this runs only once.
		start -= Time.deltaTime;
		if (start < 0) {
			GetComponent<BoxCollider>().enabled = true;
			start = 10000;
		}

		meToHome = (home.position - myTransform.position).normalized * pullBack;

		myTransform.rotation *= Quaternion.AngleAxis(Time.deltaTime * 1100, Vector3.right);

		// The launch velocity eases toward zero. Once it drops below 10, the pull starts at 10 and
		// rises by 10 per second, and the sickle shrinks back toward unit scale.
		originalVel = Vector3.Lerp(originalVel, Vector3.zero, Time.deltaTime * 3);

		if (originalVel.magnitude < 10) {
			if (pullBack < 10) {
				pullBack = 10;
			}
			pullBack += Time.deltaTime * 10;
			myTransform.localScale = Vector3.Lerp(myTransform.localScale, new Vector3(1, 1, 1), Time.deltaTime * 2);
		} else {
			myTransform.localScale = Vector3.Lerp(myTransform.localScale, new Vector3(10, 10, 10), Time.deltaTime * 0.5f);
		}

		myBody.velocity = originalVel + meToHome;
	}
}
