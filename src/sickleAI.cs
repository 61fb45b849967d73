/*
 * A thrown sickle that spins and slows while a growing pull draws it back to the player. Touching
 * the player destroys it and shows the held sickle when Sickle is the current gun and usingMain is
 * set. Its box collider turns on after 0.1 seconds. Each trigger contact with a healthMessenger
 * deals damage, doubled for beard, and spawns blood.
 */
using UnityEngine;

public class sickleAI : MonoBehaviour {
	public float damage;
	public float poison;
	
	public Transform myTransform;
	Rigidbody myBody;
	float pullBack;
	public GameObject blood;
	Vector3 originalVel;
	Vector3 meToPlayer;
	Vector3 origin;
	Transform player;
	public AudioClip hit;
	float start = 0.1f;

	public bool beard;
	void OnTriggerEnter (Collider other) {
		if(other.tag=="Player"){
				if(other.GetComponent<controls>().myGun=="Sickle"){
				if(other.GetComponent<controls>().usingMain){
				other.gameObject.GetComponent<controls>().sickle.gameObject.SetActive(true);
				}
				}
				Destroy (gameObject);
			}
			else if(other.GetComponent<healthMessenger>()){
				audio.PlayOneShot(hit);
				if(beard){
				other.GetComponent<healthMessenger>().takeDamage(damage*2, poison, true, false);
				}
				else{other.GetComponent<healthMessenger>().takeDamage(damage, poison, true, false);}
				Instantiate(blood, myTransform.position, Quaternion.identity);
			}
		}
		
	void OnTriggerStay (Collider other) {
		// OnTriggerStay repeats the damage on every physics step an enemy stays inside, without
		// the hit sound.
		if(other.tag=="Player"){
				if(other.GetComponent<controls>().myGun=="Sickle"){
				if(other.GetComponent<controls>().usingMain){
				other.gameObject.GetComponent<controls>().sickle.gameObject.SetActive(true);
				}
				}
				Destroy (gameObject);
			}
			else if(other.GetComponent<healthMessenger>()){
				if(beard){
				other.GetComponent<healthMessenger>().takeDamage(damage*2, poison, true, false);
				}
				else{other.GetComponent<healthMessenger>().takeDamage(damage, poison, true, false);}
				Instantiate(blood, myTransform.position, Quaternion.identity);
			}
		}
	
	void Start () {
		myBody = rigidbody;
		player = GameObject.Find("Player").transform;
		myTransform = transform;
		originalVel = myBody.velocity;
		origin = myTransform.position;
	}
	
	void Update () {
		start-=Time.deltaTime;
		if(start<0){
			GetComponent<BoxCollider>().enabled = true;
			// A large start value keeps this collider step from running again.
			start = 10000;
		}
		meToPlayer = (player.position - myTransform.position).normalized * pullBack;
		// Spins 1100 degrees per second about the local x axis.
		myTransform.rotation *= Quaternion.AngleAxis(Time.deltaTime * 1100, Vector3.right);
		originalVel = Vector3.Lerp(originalVel, Vector3.zero, Time.deltaTime*2);
		// The pull starts at 10 once the launch speed falls under 10, then gains 10 per second.
		if(originalVel.magnitude<10){
		if(pullBack<10){pullBack = 10;}
		pullBack+=Time.deltaTime*10;
		}
		myBody.velocity = originalVel+meToPlayer;
	}
}
