using UnityEngine;

/// <summary>
/// Floating ghost that rises from the ground and bobs while drifting forward. It fires a homing
/// projectile from alternating hands and a fireball from its face. Bullets cannot hurt it until the
/// player has a knife.
/// </summary>
public class ghostAI : MonoBehaviour {
	//components
	private Transform myTransform;
	private Transform player;
	private float speed;
	public GameObject itemSpawner;

	private health myHealth;

	private Vector3 meToPlayer;
	private float fireRate;
	private int hand;

	public GameObject homey;
	public Transform[] hands;

	private float index;
	private bool risen;

	private bool bulletProof = true;
	private float knifeCheck;
	private bool hurt;

	public GameObject deadBody;
	public GameObject deadKeybody;

	public Transform face;
	public GameObject fireball;
	// Use this for initialization
	void Start () {
		myTransform = transform;
		// Here player is the camera, so shots aim at the view. Its parent holds the controls
		// component.
		player = GameObject.Find ("MainCamera").transform;
		speed = GameObject.Find ("Player").GetComponent<controls>().speed * Random.Range(0.7f, 0.75f);
		myHealth = GetComponent<health>();
		// Layer 11 and the Character tag make it hittable. The knifeCheck block below repeats
		// this.
		if(player.parent.GetComponent<controls>().knife){ //if we already have a knife
			myHealth.enabled = true; //lets take bullets
			bulletProof = false;
			gameObject.layer = 11;
			gameObject.tag = "Character";
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (myHealth.currentHealth > 0) { //we still have health
			// Fires once, after the ghost has lost more than 50 health, and adds its remaining
			// health to the boss bar.
			if(!hurt && myHealth.currentHealth < myHealth.maxHealth - 50){ //if we just got hurt and we're a boss
				myHealth.isBoss = true; //show us a his bar
				GameObject.Find ("Boss Health").GetComponent<bossHealth>().currentHealth += myHealth.currentHealth;
				hurt = true;
			}
			if(bulletProof){
				knifeCheck -= Time.deltaTime;
				// Checks for the knife only every 0.25 s instead of on every frame.
				if(knifeCheck < 0){
					if(player.parent.GetComponent<controls>().knife){ //if the player gets a knife, he can get hurt now
						myHealth.enabled = true;
						bulletProof = false;
						gameObject.layer = 11;
						gameObject.tag = "Character";
					}
					knifeCheck = 0.25f;
				}
			}
			// Rises at 1.5 units per second until y reaches 1.
			if(myTransform.position.y < 1 && !risen){
				myTransform.position += Vector3.up * Time.deltaTime * 1.5f; //rise up
			} else { //rose up
				risen = true; //take place amoungst the living
			}
			if(risen){ //we ARE risen
				index += Time.deltaTime;
				// The sine keeps y between 0 and 2, with a period of about 4.2 s (2π / 1.5).
				myTransform.position = new Vector3(myTransform.position.x, Mathf.Sin(index * 1.5f) + 1, myTransform.position.z); //make him wobble up and down, use sine to wobble
				meToPlayer = player.position - myTransform.position; //get vector to player
				// Once hurt it moves at 1.5× speed. Its timer also drops at 2 per second, so
				// volleys come every 0.25 s, and it turns twice as fast.
				if(hurt){
					myTransform.position += myTransform.forward * speed * Time.deltaTime * 0.5f;
				}
				myTransform.position += myTransform.forward * speed * Time.deltaTime; //move towards him
				fireRate -= Time.deltaTime;
				if(hurt){
					fireRate -= Time.deltaTime;
				}
				if(fireRate < 0){
					GameObject newHomey = Instantiate(homey, hands[hand].position, Quaternion.identity) as GameObject; //spawn the homing projectile
					newHomey.rigidbody.velocity = (((hands[hand].up + myTransform.forward).normalized) * Random.Range(5, 7)); //launch the homing projectile
					GameObject newFire = Instantiate (fireball, face.position, Quaternion.identity) as GameObject;
					newFire.rigidbody.velocity = (player.position - face.position).normalized * 50;
					if(hand == 0){ //switch hands
						hand = 1;
					} else {
						hand = 0;
					}
					fireRate = 0.5f; //reset firerate
				}
				meToPlayer.y = 0; //don't care about rotation vertically
				if(!hurt){
					myTransform.rotation = Quaternion.Lerp (myTransform.rotation, Quaternion.LookRotation (meToPlayer), Time.deltaTime * 2.5f);
				} else {
					myTransform.rotation = Quaternion.Lerp (myTransform.rotation, Quaternion.LookRotation (meToPlayer), Time.deltaTime * 5);
				}
			}
		} else { //we died
			// Floor 7, or floor 8 in menu mode 2, drops the key body instead of the plain one.
			if(GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().level == 7){ //if its the final floor and we have our 2nd key
				Instantiate(deadKeybody, myTransform.position, myTransform.rotation); //drop the key
			} else if(GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().level == 8 && GameObject.Find ("Menu").GetComponent<menuScript>().mode == 2){ //if its past floors and we have our 4th key
				Instantiate(deadKeybody, myTransform.position, myTransform.rotation);
			} else {
				Instantiate(deadBody, myTransform.position, myTransform.rotation); //drop dead body
			}
			Destroy (gameObject); //goodbye
		}
	}
}
