/*
 * Controls a boss that stands and fires at the player, then on a random timer either rolls
 * sideways or runs straight at the player for a while. The diving flag separates the phases. While
 * it is set, timer counts down the roll or run; otherwise nextDive counts toward the next one
 * while the boss shoots, stands still and turns. The standing flag, set only while running, picks
 * which corpse is spawned on death.
 */
using UnityEngine;

public class namenlosAI : MonoBehaviour {

	//These first 3 variables shouldn't need comments
	Transform myTransform;
	Transform player;
	Rigidbody myBody;

	public Transform arm;


	float fireRate;
	public GameObject bullet;
	public GameObject flash;

	public Transform muzzle;

	health myHealth;

	public GameObject crouchDead;
	public GameObject standDead;

	public roomData daddy;

	public bool diving = false;
	public bool running = false;
	float timer;
	bool standing = false;

	float gravity;

	float nextDive = 2;

	// Use this for initialization
	void Start () {

		myTransform = transform;
		player = GameObject.Find("Player").transform;
		myBody = rigidbody;

		animation["Namenlos_fire_standing"].speed = 2;
		animation["Namenlos_walk"].speed = 2;

		animation["Namenlos_roll"].speed = 3;
		animation["Namenlos_walk"].wrapMode = WrapMode.Loop;

		myHealth = GetComponent<health>();
	}
	
	// Update is called once per frame
	void Update () {
		if(myHealth.currentHealth > 0){

			Vector3 meToPlayer; //vector pointing from me to player
			meToPlayer = (player.position - myTransform.position).normalized;


			// Captured before any velocity is written, so every branch can set horizontal speed
			// and still keep the vertical speed.
			gravity = myBody.velocity.y;
			/*Dive Mechanism*/
			if(diving == true){
				timer -= Time.deltaTime;

				if(timer > 0){
					if(running == true){
						animation.CrossFade("Namenlos_walk",0.3f,PlayMode.StopSameLayer);
						myBody.velocity = meToPlayer.normalized * 10;
						myBody.velocity = new Vector3(myBody.velocity.x,gravity,myBody.velocity.z);
						standing = true;
					}
					else{
						standing = false;
						// Roll direction is read back from the sign of the roll clip's speed, set
						// when the dive began: +3 moves right at 12, and -3 moves left.
						if(animation["Namenlos_roll"].speed == 3){
							myBody.velocity = myTransform.right * 12;
							myBody.velocity = new Vector3(myBody.velocity.x,gravity,myBody.velocity.z);
						}
						if(animation["Namenlos_roll"].speed == -3){
							myBody.velocity = -myTransform.right * 12;
							myBody.velocity = new Vector3(myBody.velocity.x,gravity,myBody.velocity.z);
						}
					}
				}
				else{
					diving = false;
					
					if(running == true){	animation.CrossFade("Namenlos_fire_standing",0.3f,PlayMode.StopSameLayer);	}
					running = false;
					// Gives a 0.3 s pause before the first shot after a dive.
					fireRate = 0.3f;
					// With int arguments the upper bound is exclusive, so this always yields 2.
					nextDive = Random.Range(2,3);
				}
			}
			/*End Dive Mechanism*/
			else{
				nextDive -= Time.deltaTime;

			//set up for a dive.

				if(nextDive < 0){
					// Two in three dives are rolls lasting 1 s; one in three is a run lasting 0.5
					// to 1.5 s.
					if(Random.Range(0,3) != 0){
						if (Random.Range(0,2) == 0){
							animation["Namenlos_roll"].speed = -3;
							// Playing the clip backwards needs it to start from its end.
							animation["Namenlos_roll"].time  = animation["Namenlos_roll"].length;
							Debug.Log(-3);
						}
						else{
							animation["Namenlos_roll"].speed = 3;
							Debug.Log(3);
						}
						animation.CrossFade("Namenlos_roll",1,PlayMode.StopSameLayer);
						
						timer = 1;
					}
					else{
						running = true;
						timer = Random.Range(0.5f,1.5f);
					}
					diving = true;	
				}

				/*Shooting mechanism*/
				fireRate -= Time.deltaTime;
				if(fireRate < 0){
					GameObject Obullet = Instantiate(bullet,muzzle.position,Quaternion.identity) as GameObject;
					Obullet.rigidbody.velocity = (player.position - Obullet.transform.position).normalized * 40;
					fireRate = 0.15f;	
				}
				/*End Shooting Mechanism*/

				/*movement mechanism*/
				myBody.velocity = new Vector3(0,gravity,0);
				myTransform.rotation = Quaternion.Lerp(myTransform.rotation,Quaternion.LookRotation(new Vector3(meToPlayer.x,0,meToPlayer.z)),Time.deltaTime * 15);
				/*End movement mechanism*/
			}
		}
		else{//this is what gets called when the boss dies
			if(standing == true)	Instantiate(standDead,myTransform.position,myTransform.rotation);
			else 					Instantiate(crouchDead,myTransform.position,myTransform.rotation);
			daddy.enemies--;
			Destroy(gameObject);
		}
	}
}
