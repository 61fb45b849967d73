using UnityEngine;

/// <summary>
/// Crawler that flips between floor and ceiling by inverting its own gravity, drifts toward the
/// player and attacks within 3 units.
/// </summary>
public class gaangusAI : MonoBehaviour {
	//components
	private Transform myTransform;
	private Rigidbody myBody;
	private Transform player;
	private health myHealth;

	public GameObject deadBody;

	private float gravity = -10;
	public roomData daddy;
	private float speed = 4;

	private Vector3 moveDirection;

	private string attack = "Gaangus_attack";
	private string jump = "Gaangus_jump";
	private string run = "Gaangus_run";

	private bool ceiling;
	private float nextJump;
	private float changeDir;
	private Vector3 randomDir;
	// Use this for initialization
	void Start () {
		myTransform = transform;
		myBody = rigidbody;
		player = GameObject.Find ("Player").transform;
		myHealth = GetComponent<health>();
		moveDirection = myTransform.forward * 10;
		animation [jump].speed = 1.25f;
	}
	
	// Update is called once per frame
	void Update () {
		if (myHealth.currentHealth > 0) { //his health is still good
			Vector3 direction = player.position - myTransform.position;
			// Uses horizontal distance only, so a gaangus on the ceiling drops once the player is
			// underneath it.
			if(new Vector2(direction.x, direction.z).magnitude < 6){ //if the player is close enough horizontally, drop down to him
				if(ceiling){
					ceiling = false;
					gravity = -20;
				}
				if(new Vector3(direction.x, direction.y, direction.z).magnitude < 3){ //and hes close enough
					animation.CrossFade(attack); //attack the player
					// Damage is applied on every frame spent in range, not once per attack
					// animation.
					player.gameObject.GetComponent<healthMessenger>().takeDamage (1, 0, false, false); //hurt him
				}
			}
			changeDir -= Time.deltaTime;
			if(changeDir < 0){
				// Picks a new heading every 0.5 s. Each axis gets jitter within ±speed (±4), plus
				// 14 units (speed 4 × 3.5) toward the player.
				randomDir = new Vector3(Random.Range(-speed, speed), Random.Range(-speed, speed), Random.Range(-speed, speed)) ;
				moveDirection = randomDir + direction.normalized * speed * 3.5f;
				changeDir = 0.5f;
			}
			nextJump -= Time.deltaTime;
			if(nextJump < 0){
				ceiling = !ceiling;
				if(ceiling){ //floor and ceiling!!! make him cray, turnhim upside down and stuff
					gravity = 20;
				} else {
					gravity = -20;
				}
				nextJump = Random.Range(1f, 3f);
			}
			if(!animation.isPlaying){
				animation.CrossFade(run); //make him run infinitely
			}
			// Gravity starts at a magnitude of at least 20 and grows by 20 per second, so falls
			// accelerate. On the ceiling the 180 degree roll turns him upside down.
			if(!ceiling){
				if(gravity > -20){
					gravity = -20;
				}
				gravity -= Time.deltaTime * 20;
				myTransform.rotation = Quaternion.Lerp (myTransform.rotation, Quaternion.LookRotation (new Vector3(moveDirection.x, 0, moveDirection.z)) * Quaternion.AngleAxis(0, Vector3.forward), Time.deltaTime * 15);
			} else {
				if(gravity < 20){
					gravity = 20;
				}
				gravity +=  Time.deltaTime * 20;
				myTransform.rotation = Quaternion.Lerp (myTransform.rotation, Quaternion.LookRotation (new Vector3(moveDirection.x, 0, moveDirection.z)) * Quaternion.AngleAxis(180, Vector3.forward), Time.deltaTime * 15);
			}
			// The ray starts 1 unit above him and reaches 1.5 units along -up, so it finds the
			// surface under his feet and zeroes gravity while he stands on it.
			if(Physics.Raycast(myTransform.position + myTransform.up, -myTransform.up, 1.5f)){
				gravity = 0;
			}
			myBody.velocity = (moveDirection) + new Vector3(0, gravity, 0);
		} else { //he's dead
			Instantiate(deadBody, myTransform.position, myTransform.rotation); //instatiate ragdoll
			// daddy has to be assigned by the room, or this line throws.
			daddy.enemies--; //1 less monster for the hourde room to worry about
			Destroy(gameObject); //goodbye
		}
	}
}
