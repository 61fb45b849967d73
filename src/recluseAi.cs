using UnityEngine;


/// <summary>
/// Spider enemy; the plain kind wanders toward the player and dies after 60 seconds, the champion
/// chases and spits venom bursts.
/// </summary>
public class recluseAi : MonoBehaviour {

	public bool champion;
	//list of enemies that this entity creates
	public Transform fangs;
	//end creation list
	public GameObject deadBody;
	public roomData daddy;
	Transform myTransform;
	Rigidbody myBody;

	Transform player;
	health myHealth;
	Animation legs;

	Vector3 moveDirection;


	//venoms
	public GameObject venomShot;
	public float nextVenom;
	public float venomFire;
	float changeDir = 0;

	Vector3 randomDir;

	float life = 60;
	float gravity = -10;
	float speed = 5;

	public int numShots = 4;

	// Use this for initialization
	void Start () {
		myTransform = transform;
		myBody = rigidbody;
		player = GameObject.Find("Player").transform;

		myHealth = GetComponent<health>();

		moveDirection = myTransform.forward * 10;//forward near start seems to be working

		if(champion){ legs = myTransform.FindChild("Acht").animation;
			legs["Acht"].speed = 2;
		}//You're in trouble now.  Children = easier access to animations.
		else{ legs = myTransform.FindChild("The_Recluse").animation; legs["the_recluse"].speed = 5; }
	}
	
	// Update is called once per frame
	void Update () {
		if(myHealth.currentHealth > 0){
				life -= Time.deltaTime;

				if(life < 0 && !champion){	myHealth.currentHealth = 0;	}

				Vector3 meToPlayer = player.position - myTransform.position;//pointing from me to player, kinda

				// Contact damage applies every frame the player is within 3 units.
				if(meToPlayer.magnitude < 3)	{   player.gameObject.GetComponent<healthMessenger>().takeDamage(1,0,false,false);	    }

				changeDir -= Time.deltaTime;
				if(changeDir < 0 && !champion){

					randomDir = new Vector3(Random.Range(-speed,speed),Random.Range(-speed,speed),Random.Range(-speed,speed));
					moveDirection = randomDir + meToPlayer.normalized * speed;
					changeDir = 0.5f;
				}

				if(champion){
					nextVenom -= Time.deltaTime;
					if(nextVenom < 0){
						// Near standstill while attacking, but still nonzero so the facing
						// rotation stays defined.
						moveDirection = meToPlayer.normalized * 0.1f;
						legs.CrossFade("Acht_attack");

						venomFire -= Time.deltaTime;

						if(venomFire < 0 && numShots > 0){
							GameObject goVenom = Instantiate(venomShot,fangs.position,Quaternion.identity) as GameObject;
							goVenom.rigidbody.velocity = (player.position - fangs.position).normalized * 40;	
							numShots -= 1;
							
							venomFire = 0.35f;
							
							// Before the last shot the attack clip is played backwards to close
							// the fangs.
							if(numShots == 1){
								legs["Acht_attack"].speed = -2;
								legs.Play("Acht_attack");	
							}
						}
						else if(numShots <= 0){
							// Integer range, so the pause between bursts is always 2 seconds.
							nextVenom = Random.Range(2,3);
							venomFire = 0.7f;
							numShots = 4;
						}

						//venoms start flying.
					}
					else{
						if (!legs.isPlaying){	legs.Play("Acht");	legs["Acht_attack"].speed = 1; }//gotta make sure there's always an animation
						moveDirection = meToPlayer.normalized * speed * 1.5f;
					}
				}else{
					legs.CrossFade("the_recluse");
				}

			myTransform.rotation = Quaternion.Lerp(myTransform.rotation,Quaternion.LookRotation(new Vector3(moveDirection.x,0,moveDirection.z)),Time.deltaTime * 15);//look in the general direction I'm going

			gravity = myBody.velocity.y;
			// Adds 20 units per second of extra downward pull on top of the body's own fall speed.
			gravity -= Time.deltaTime * 20;
			moveDirection.y = gravity;


		
			myBody.velocity = moveDirection;
		}else{//what gets called when the boss is defeated
			Instantiate(deadBody,myTransform.position,myTransform.rotation);
			daddy.enemies--;
			Destroy(gameObject);
		}
	}
}
