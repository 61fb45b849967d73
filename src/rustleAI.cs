/*
 * Controls a boss that alternates between walking while firing from two eyeholes and stopping to
 * spray twelve lava balls. nextVomit counts down the walking phase. Once it goes negative, the
 * boss halts, turns toward the player and plays the attack clip, shooting once the clip passes
 * 0.25 s. After all shots are fired and the clip passes 0.8 s, it waits a random 3 to 5 s and
 * resumes walking. Death spawns a corpse and decrements the room's enemy count.
 */
using UnityEngine;

public class rustleAI : MonoBehaviour {
	
	public GameObject deadBody;
	//Related to making the entity

	health myHealth;
	public roomData daddy;
	Transform myTransform;
	Transform playerTransform;

	Animation anm;
	Rigidbody myBody;

	Vector3 randomDir;
	float changeDirection;

	float fireRate;
	public GameObject bullet;

	public Transform[] eyeholes;
	public Transform mouth;

	int currentEye;
	// Use this for initialization
	float speed = 9;

	Vector3 meToPlayer;
	Vector3 moveDirection;
	float gravity;
	float changeDir;
	float nextVomit;

	bool vomiting;
	int numShots = 12;

	public GameObject lavaBall;

	void Start () {

		myHealth = GetComponent<health>();
		myTransform = transform;
		playerTransform = GameObject.Find("Player").transform;

		myBody = rigidbody;

		anm = myTransform.FindChild("Rustle_walk").gameObject.animation;
		anm["Rustle_attack"].speed = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {

		if(myHealth.currentHealth > 0){

		meToPlayer = playerTransform.position - myTransform.position;

		fireRate -= Time.deltaTime;

		nextVomit -= Time.deltaTime;
		
		if(nextVomit < 0){
			myTransform.rotation = Quaternion.Lerp(myTransform.rotation,Quaternion.LookRotation(new Vector3(meToPlayer.x,0,meToPlayer.z)),Time.deltaTime * 5);
			moveDirection = Vector3.zero;

			if(anm["Rustle_attack"].time > 0.25f){
				if(numShots > 0){	
					if(fireRate < 0){
						GameObject Ogoat = Instantiate(lavaBall,mouth.position + new Vector3(Random.Range(-0.1f,0.1f),Random.Range(-0.1f,0.1f),Random.Range(-0.1f,0.1f)),mouth.rotation) as GameObject;
						// Each ball leaves the mouth at 20 along forward, plus an int offset from
						// -5 to 4 on each axis.
						Ogoat.rigidbody.velocity = mouth.forward * 20 + new Vector3(Random.Range(-5,5),Random.Range(-5,5),Random.Range(-5,5));
						numShots -= 1;
						fireRate = 0.15f;
					}
				}
				if(numShots <= 0){
					if (anm["Rustle_attack"].time > 0.8f){

						nextVomit = Random.Range(3,6);
						anm.CrossFade("Rustle_walk");
						// Rewinding the clip lets the 0.25 s and 0.8 s checks start fresh on the
						// next vomit.
						anm["Rustle_attack"].time = 0;
						// Every vomit, the first too, fires 12.
						numShots = 12;
						
						randomDir = new Vector3(Random.Range(-speed/3,speed/3),Random.Range(-speed/3,speed/3),Random.Range(-speed/3,speed/3));
						moveDirection = randomDir + meToPlayer.normalized * speed * 2;
						changeDir = 0.5f;
					}
				}
			}
			else	{	anm.Play("Rustle_attack");	}

		}
		else{
			anm.CrossFade("Rustle_walk");
			changeDirection -= Time.deltaTime;
			if(changeDirection <= 0){	randomDir = new Vector3(Random.Range(-10,10),Random.Range(-10,10),Random.Range(-10,10)); randomDir = randomDir.normalized * 10;	changeDirection = Random.Range(1f,2f);	}//setting up a random direction for rustle, changes direction every 1 to 2 seconds
			//determines if there is an obstacle in the path, turns around if there's a wall (or the inside of a torus!)
			if(Physics.Raycast(myTransform.position,randomDir.normalized,4f)){	changeDirection = 0;	}

			
			
			
			if(fireRate < 0){
				// Shots alternate between eyeholes 0 and 1 every 0.2 s and fly at the player at
				// speed 35.
				GameObject Obullet = Instantiate(bullet,eyeholes[currentEye].position,Quaternion.identity) as GameObject;
				
				Obullet.rigidbody.velocity = (playerTransform.position - Obullet.transform.position).normalized * 35;
				currentEye += 1;
				
				if(currentEye > 1){	currentEye = 0;  }
				
				fireRate = 0.2f;	
			}
			
			myTransform.rotation = Quaternion.Lerp(myTransform.rotation,Quaternion.LookRotation(new Vector3(moveDirection.x,0,moveDirection.z)),Time.deltaTime * 15);//look in the general direction I'm going
			
			
			changeDir -= Time.deltaTime;
			
			if(changeDir < 0){
				randomDir = new Vector3(Random.Range(-speed/2,speed/2),Random.Range(-speed/2,speed/2),Random.Range(-speed/2,speed/2));
				moveDirection = randomDir + meToPlayer.normalized * speed * 2;
				changeDir = 0.5f;
			}
			moveDirection = meToPlayer.normalized * speed;
		}
			// Takes the body's current vertical speed and subtracts 20 per second, so the boss
			// falls even when moveDirection has no y part.
			gravity = myBody.velocity.y;
			gravity -= Time.deltaTime * 20;
			moveDirection.y = gravity;


			myBody.velocity = moveDirection;
		}else{
			Instantiate(deadBody,myTransform.position,myTransform.rotation);
			daddy.enemies--;
			Destroy(gameObject);	
		}
	}
}
