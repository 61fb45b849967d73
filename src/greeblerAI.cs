using UnityEngine;

/// <summary>
/// Fish boss that darkens the scene and wanders toward the player spitting blowfish. It
/// periodically lights its lamps and charges.
/// </summary>
public class greeblerAI : MonoBehaviour {
	public Animation fishy;
	//components
	private Transform myTransform;
	private Transform player;
	private health myHealth;

	public GameObject deadBody;
	public roomData daddy;

	private Color ambience;

	private Rigidbody myBody;

	public GameObject blowFish;

	public Transform fishHole;
	public Light lamp1;
	public Light lamp2;
	private float nextFish;
	private int numFishes;

	private float changeDirection;
	private Vector3 randomDir;

	private bool gaping;
	private float nextCharge; //timer until the next chargeT_T

	// Use this for initialization
	void Start () {
		myTransform = transform;
		player = GameObject.Find ("Player").transform;
		myHealth = GetComponent<health>();
		myBody = rigidbody;
		// The ambient light is saved so it can be restored on death, and is black while he lives.
		ambience = RenderSettings.ambientLight;
		RenderSettings.ambientLight = Color.black;
	}
	
	// Update is called once per frame
	void Update () {
		if (myHealth.currentHealth > 0) { //we didn't die yet
			Vector3 direction = player.transform.position - myTransform.position; //get a vector to the player
			nextCharge -= Time.deltaTime; //decrement our timer for the next charge
			// The charge cycle runs once the timer passes 0. From 0 to -1.5 it waits in the dark.
			// From -1.5 to -3 the lamps are on and the mouth opens, then he lunges at 16 units per
			// second. The int Range then resets the timer to 6, 7 or 8 s.
			if(nextCharge < 0){ //if its time to charge
				if(nextCharge < -1.5f){ //dramatically turn on his lantern a moment befpre charging at the player
					lamp1.intensity = 1.25f;
					lamp2.intensity = 1.25f;
					if(!gaping){
						fishy.Play("Greebler_chomp"); //play our open his mouth animation
						myTransform.rotation = Quaternion.Lerp (myTransform.rotation, Quaternion.LookRotation (direction.normalized), Time.deltaTime * 5); //rotate a little bit twards the player 
					} else {
						myBody.velocity = direction.normalized * 16; //move towards the player
						myTransform.rotation = Quaternion.Lerp (myTransform.rotation, Quaternion.LookRotation (myBody.velocity.normalized), Time.deltaTime * 5); //now rotate towards the player FULLY
					}
					// The mouth freezes open at 0.55 s into the chomp, and gaping switches him
					// from turning to lunging.
					if(fishy["Greebler_chomp"].time > 0.55f){ //half way through the open his mouth animation
						fishy.Stop (); //ok we're
						gaping = true; //gaping!
					}
				} else { //otherwise turn off his light so it doesn't look like we'll attack when we wont
					lamp1.intensity = 0;
					lamp2.intensity = 0;
				}
				if(nextCharge < -3){ //when the cycle is complete
					nextCharge = Random.Range(6, 9); //reset timer
					fishy["Greebler_chomp"].time = 0; //make sure the open his mouth animation can be played again later
					gaping = false; //not open his mouth anymore
					lamp1.intensity = 0; //lights out while he wanders
					lamp2.intensity = 0;
					// Guarantees at least 1 s of wandering after a charge before the next dump.
					if(nextFish < 1){ //if his timer for the next fish dump is less than 1 sec
						nextFish = 1; //make it 1, so we can do a fish dump right after doing the fish dump but not in the middle of charging twards the player
					}
				}
			} else {
				fishy.Play("Greebler_idle"); //play our idle animation
				nextFish -= Time.deltaTime; //decrement his fish dump timer
				changeDirection -= Time.deltaTime; //decrement our direction change rate
				if(changeDirection <= 0){ //if we need to change our direction
					randomDir = Random.onUnitSphere; //get a random direction
					// Weights the random and player directions 1:4, so the speed is between 3 and
					// 5.
					randomDir = randomDir.normalized * 1 + direction.normalized * 4; //just because we need to move twards the player sometimes, created an arc of movement
					changeDirection = Random.Range(0.5f, 1.5f);
				}
				// Anything within 6 units ahead forces a new direction on the next frame.
				if(Physics.Raycast(myTransform.position, randomDir.normalized, 6)){
					changeDirection = 0; //if we're going to hit something then pick another direction
				}
				myBody.velocity = randomDir; //move in our random direction
				myTransform.rotation = Quaternion.Lerp (myTransform.rotation, Quaternion.LookRotation (myBody.velocity.normalized), Time.deltaTime * 2.5f); //rotate towards the direction of movement
				if(nextFish < 0){ //if its time to dump our brood
					for(int i = 0; i < numFishes; i++){ //for how ever many fishies we said we would spit
						GameObject newFish = Instantiate (blowFish, fishHole.position + Random.onUnitSphere, Quaternion.identity) as GameObject; //instantiate our fish at the fish hole
						// Loops until the fish has a nonzero velocity. The int Range gives a speed
						// of 5 or 6.
						while(newFish.rigidbody.velocity.magnitude == 0){ //while the new fishes velocity is 0
							newFish.rigidbody.velocity = Random.onUnitSphere * Random.Range (5, 7); //push it in a random direction
						}
						newFish.GetComponent<homing>().homingNess = 8; //make it homey
					}
					nextFish = Random.Range(5, 7); //reset the fish dump timer
					// The int ranges give 4 to 6 fish and a dump every 5 or 6 s. numFishes starts
					// at 0, so the first dump spits none.
					numFishes = Random.Range(4, 7); //pick how many fishies we'll make next time
				}
			}
		} else { //we died
			GameObject.Find ("Achievements").GetComponent<achievementData>().greebler = true; //achievement
			RenderSettings.ambientLight = ambience; //restore the ambient light to what it should be
			Instantiate (deadBody, myTransform.position, myTransform.rotation); //drop dead body
			daddy.enemies--; //1 less enemy to worry about
			Destroy(gameObject); //goodbye world
		}
	}
}
