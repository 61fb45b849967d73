/*
 * Moves a boss straight at the player at speed 2 while facing it, and periodically plays a hammer
 * smash that releases homing fish. nextFish counts down to the smash, which spawns fish once the
 * clip reaches 1 s. It then resets to 6, so the idle clip resumes 1 s later. Death sets an
 * achievement flag, spawns a corpse and decrements the room count.
 */
using UnityEngine;

public class poseidonAI : MonoBehaviour {

	float speed = 2;//movespeed

	//These first 3 variables shouldn't need comments
	Transform myTransform;
	Transform player;
	Rigidbody myBody;
	health myHealth;
	public GameObject deadBody;

	public roomData daddy;

	Vector3 meToPlayer;

	public GameObject blowFish;
	public Transform spawnFishes;

	float nextFish = 2;
	int numFishes = 5;
	public int attack;

	// Use this for initialization
	void Start () {
		myTransform = transform;
		player = GameObject.Find("Player").transform;
		myBody = rigidbody;
		myHealth = GetComponent<health> ();
		attack = 1;
	}

	// Update is called once per frame
	void Update () {

		if(myHealth.currentHealth > 0){

			meToPlayer = player.position - myTransform.position; // vector pointing from me to player
			meToPlayer.Normalize();

			myBody.velocity =  meToPlayer * speed; //move me towards player

			nextFish -= Time.deltaTime;

			if(nextFish < 0){
				animation.CrossFade("poseidon_hammer_smash");
				if(animation["poseidon_hammer_smash"].time >= 1){

					for(int i = 0; i < numFishes;i++){
						GameObject go = Instantiate(blowFish,spawnFishes.position + Random.onUnitSphere,Quaternion.identity) as GameObject;
						while(go.rigidbody.velocity.magnitude == 0)	go.rigidbody.velocity = (Random.onUnitSphere + Vector3.up / 2 + meToPlayer / 2).normalized * Random.Range(5,7);
						
						go.GetComponent<homing>().homingNess = 8;						
					}
					nextFish = 6;
					// The next burst has 4 to 6 fish, since the int upper bound is exclusive.
					numFishes = Random.Range(4,7);
				}
			}
			else if(nextFish < 5){
					animation.CrossFade("poseidon_idle");	
				}

			myTransform.rotation = Quaternion.Lerp(myTransform.rotation,Quaternion.LookRotation(new Vector3(meToPlayer.x,0,meToPlayer.z)),Time.deltaTime * 15);//look at player all the time.
		}else{//the boss dies
			GameObject.Find("Achievements").GetComponent<achievementData>().poseidon = true;
			Instantiate(deadBody,myTransform.position,myTransform.rotation);
			daddy.enemies--;
			Destroy(gameObject);
		}
	}
}
