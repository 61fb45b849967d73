using UnityEngine;

/// <summary>
/// Turtle that wanders in 3D and every 4 seconds stops to fire one of its mounted fireballs.
/// </summary>
public class turtleAI : MonoBehaviour {

	//Related to making the entity
	public GameObject deadBody;
	public roomData daddy;
	//end
	public Animation anim;

	//these first three shouldn't need comments
	Rigidbody myBody;
	Transform myTransform;
	health myHealth;
	//end

	Transform playerTransform;

	float changeDirection;
	Vector3 randomDir;

	public Transform[] fireballs;
	public GameObject fireBall;

	bool spawningFireballs;
	bool spawnedFireballs;

	int currentRocket;
	// Use this for initialization
	float fireRate = 2;

	void Start () {

		myBody = rigidbody;
		myTransform = transform;

		myHealth = GetComponent<health>();

		playerTransform = GameObject.Find("Player").transform;
		
		anim["Take 001"].wrapMode = WrapMode.Loop;
		anim.Play("Take 001");
	}
	
	// Update is called once per frame
	void Update () {

		if(myHealth.currentHealth > 0){

			fireRate -= Time.deltaTime;

			if(fireRate < 0){
				// fireRate counts 2 seconds wandering then 2 seconds aiming; the phase flips each
				// time it runs out.
				if(spawningFireballs == false){	spawningFireballs = true;	spawnedFireballs = false;	fireRate = 2; }
				else{	spawningFireballs = false;	fireRate = 2; }
			}

			// When all mounted fireballs are used it only wanders.
			if(spawningFireballs && currentRocket < fireballs.Length){
				Vector3 meToPlayer = playerTransform.position - myTransform.position;//pointing from turtle to the player

				myTransform.rotation = Quaternion.Lerp(myTransform.rotation,Quaternion.LookRotation(new Vector3(meToPlayer.x,meToPlayer.y,meToPlayer.z)) * Quaternion.AngleAxis(0,Vector3.right),Time.deltaTime * 4);

				// One fireball per aiming phase, fired after its first second.
				if(fireRate < 1 && spawnedFireballs == false){
					GameObject goRocket = Instantiate(fireBall,fireballs[currentRocket].position,Quaternion.identity) as GameObject;
					// The mounted marker is destroyed, yet still read for direction in the same
					// frame because destruction waits until frame end.
					Destroy(fireballs[currentRocket].gameObject);
					goRocket.rigidbody.velocity = fireballs[currentRocket].right * Random.Range(18,22);
					currentRocket++;
					spawnedFireballs = true;
				}

				myBody.velocity = Vector3.zero;
			}else{
				myTransform.rotation = Quaternion.Lerp(myTransform.rotation,Quaternion.LookRotation(randomDir),Time.deltaTime * 4);

				changeDirection -= Time.deltaTime;
				if(changeDirection <= 0){	randomDir = new Vector3(Random.Range(-10,10),Random.Range(-10,10),Random.Range(-10,10)); randomDir = randomDir.normalized * 5;	changeDirection = Random.Range(1f,2f);	}//setting up a random direction for the turtle to sail in, changes direction every 1 to 2 seconds
			//determines if there is an obstacle in the path, turns around if there's a wall (or the inside of a torus!)
				if(Physics.Raycast(myTransform.position + randomDir.normalized * 2,randomDir.normalized,1f)){	changeDirection = 0;	}
				
				
				myBody.velocity = myTransform.forward * 4;
			}
		}else{
			Instantiate(deadBody,myTransform.position,myTransform.rotation);
			daddy.enemies--;
			Destroy(gameObject);
		}
	}
}
