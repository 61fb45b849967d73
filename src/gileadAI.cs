using UnityEngine;

/// <summary>
/// Gunner that charges until it has a line of sight to the player, then stands still and fires.
/// </summary>
public class gileadAI : MonoBehaviour {
	//components
	private Transform myTransform;
	private Transform player;

	private Rigidbody myBody;
	private Animation myAnim;
	private RaycastHit hitInfo;
	private bool charging;
	private bool shooting;
	public Transform arm;
	public Transform body;
	private float fireRate;
	public GameObject bullet;
	public GameObject flash;
	public Transform muzzle;

	public float speed = 4;
	private health myHealth;
	public GameObject deadBody;

	private float checkPlayer = 0.55f;
	private Vector3 moveDir;

	private float gravity;

	public roomData daddy;
	// Use this for initialization
	void Start () {
		myTransform = transform;
		player = GameObject.Find ("Player").transform;
		myBody = rigidbody;
		myAnim = GetComponent<Animation>();
		myAnim["Gilead_shoot"].speed = 0.5f;
		myHealth = GetComponent<health>();
	}
	
	// Update is called once per frame
	void Update () {
		if (myHealth.currentHealth > 0) { //if we still have some stuff
			Vector3 direction = (player.position - body.position).normalized; //get a vector to the player
			checkPlayer -= Time.deltaTime;
			// Line of sight is checked every 0.55 s. A miss or a blocked ray both switch it to
			// charging.
			if(checkPlayer < 0){ //if we havn't checked if the player is ready yet
				Physics.Raycast(body.position, direction, out hitInfo, 64); //cast a ray towards the player
				if(hitInfo.collider){ //if we hit a collider
					if(hitInfo.collider.gameObject.tag == "Player"){ //and it was the player
						// The shoot animation only starts on the switch from charging, so it plays
						// once per engagement.
						if(charging){
							myAnim.CrossFade("Gilead_shoot"); //play our shoot animation
						}
						shooting = true; //set us to shoot
						charging = false;
					} else { //otherwise
						charging = true; //charge the player
						shooting = false;
					}
				} else {
					charging = true;
					shooting = false;
				}
				checkPlayer = 0.55f; //reset timer
			}
			if(charging){ //charge the player
				moveDir = direction; //move twards player
				moveDir.y = 0; //don't cause him to fly off towards the player
				myAnim.CrossFade("Gilead_walk");
			}
			if(shooting){ //if we're ready to shoot, stop moving
				moveDir = Vector3.zero;
				// Firing waits until the half-speed shoot animation has finished.
				if(!myAnim.isPlaying){ //as long as our shooting animation isn't playing, we're free to shoot!
					// The arm's right axis is set opposite the vector to the player to aim the arm
					// model.
					arm.right = -(player.position - arm.position);
					fireRate -= Time.deltaTime; //time since last shot
					if(fireRate < 0){ //if enough time has passed, we're free to shoot
						GameObject newBullet = Instantiate(bullet, muzzle.position, Quaternion.identity) as GameObject; //spawn bullet
						// Bullets fly at 20 units per second, at most one every 0.25 s.
						newBullet.rigidbody.velocity = ((player.position - newBullet.transform.position).normalized) * 20; //apply force
						fireRate = 0.25f; //reset the timer so he can't shoot again soon
					}
				}
			}
			// Keeping the rigidbody's own y velocity lets physics gravity act while the horizontal
			// motion is overwritten.
			gravity = myBody.velocity.y; //gravity is whatever our height is, so we can fall down slowly after being hit instead of sticking in the air
			myBody.velocity = moveDir * speed + new Vector3(0, gravity, 0); //move the gilead forwards (or stop him) and cause him to fall to the ground instead of fly off into the sky
			myTransform.rotation = Quaternion.Lerp (myTransform.rotation, Quaternion.LookRotation (new Vector3(direction.x, 0, direction.z)), Time.deltaTime * 15); //rotate towards player, only horizontally
		} else { //our health is gone
			Instantiate(deadBody, myTransform.position, myTransform.rotation); //instantiate ragdoll
			GameObject.Find ("Achievements").GetComponent<achievementData>().gileads++; //nother gilead killed
			daddy.enemies--; //that means 1 less enemy to worry about
			Destroy (gameObject); //goodbye cruel world!!! WAAAAAY
		}
	}
}
