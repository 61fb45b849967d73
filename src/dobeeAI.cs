/*
 * Drives a boss that walks toward the player while more than 10 units away, stands still when
 * closer, and alternates between a spit volley and a fountain volley. Update counts down
 * attackRecharge and shotRecharge each frame. While recharging, it idles, rewinds the attack
 * clips, picks the next attack through playerArea, and then sets attackRecharge to -1 so that
 * attack starts on the next frame. Each attack spreads over many frames, tracked by startedAttack
 * and numShots, and ends by restoring a one second recharge.
 */
using UnityEngine;

public class dobeeAI : MonoBehaviour {
	public GameObject deadBody;
	public roomData daddy;

	public Animation anim;

	private health myHealth;

	public int publicArea;

	public float attackRecharge;

	public GameObject lavaBall;
	public GameObject waterBall;

	private int numShots;

	private float shotRecharge;

	private bool startedAttack;

	public int nextSpawn;

	private Transform player;
	private Transform myTransform;
	private Rigidbody myBody;

	private Vector3 meToPlayer;

	public Transform mouth;
	public int playerArea = 1;

	public Transform[] lecters;
	public GameObject lecter;
	public Transform blowHole;

	// Use this for initialization
	void Start () {
		myHealth = GetComponent<health>();


		// Halves the playback speed of the three attack clips.
		anim["Dobee_spit"].speed = 0.5f;
		anim["Dobee_fountain"].speed = 0.5f;
		anim["Dobee_tail_whip"].speed = 0.5f;

		player = GameObject.Find("Player").transform;
		myTransform = transform;

		myBody = rigidbody;


	}
	
	// Update is called once per frame
	void Update () {
		if (myHealth.currentHealth > 0) {
			meToPlayer = player.position - myTransform.position;

			if (meToPlayer.magnitude > 10) {
				// The chase velocity is the flattened offset itself, not normalized, so speed
				// equals horizontal distance: 14 units away moves at 14 units per second.
				meToPlayer = new Vector3(meToPlayer.x, 0, meToPlayer.z);
				myBody.velocity = meToPlayer;
				myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(meToPlayer), Time.deltaTime * 2.5f);
			} else {
				myBody.velocity = Vector3.zero;
			}
			






			attackRecharge -= Time.deltaTime;
			shotRecharge -= Time.deltaTime;
			if (attackRecharge < 0) {
				if (playerArea == 1) {
					fountain();
				} else {
					spit();
				}
			} else {
				anim.CrossFade("Dobee_idle");
				// nextSpawn counts attacks down to the next fountain. At zero or below, a fountain
				// is chosen and the count resets to 3 to 5; otherwise spit is chosen. Each attack
				// subtracts one when it begins.
				if (nextSpawn <= 0) {
					playerArea = 1;
					nextSpawn = Random.Range(3, 6);
					attackRecharge = -1;

				} else if (nextSpawn > 0) {
					playerArea = 2;
					attackRecharge = -1;

				}
				// Rewinding the clips makes the next CrossFade start each attack from its
				// beginning.
				anim["Dobee_spit"].time = 0;
				anim["Dobee_fountain"].time = 0;
				anim["Dobee_tail_whip"].time = 0;
			}

		} else {
			GameObject.Find("Achievements").GetComponent<achievementData>().dobbee = true;
			Instantiate(deadBody, myTransform.position, myTransform.rotation);
			daddy.enemies--;
			Destroy(gameObject);
		}
	}

	private void spit() {
		anim.CrossFade("Dobee_spit");

		myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(new Vector3(meToPlayer.x, 0, meToPlayer.z)), Time.deltaTime * 1.5f);

		// On the first frame of a volley it sets up twelve shots, 0.2 seconds apart, each with a
		// forward speed of 15 plus integer jitter of -5 to 4 on every axis.
		if (!startedAttack) {
			numShots = 12;
			startedAttack = true;
			shotRecharge = 0.2f;

			nextSpawn -= 1;

		}
		if (numShots > 0 && shotRecharge < 0) {
			GameObject newShot = Instantiate(lavaBall, mouth.position + new Vector3(Random.Range(-0.25f, 0.25f), Random.Range(-0.25f, 0.25f), Random.Range(-0.25f, 0.25f)), mouth.rotation) as GameObject;
			newShot.rigidbody.velocity = mouth.forward * 15 + new Vector3(Random.Range(-5, 5), Random.Range(-5, 5), Random.Range(-5, 5));

			numShots--;
			shotRecharge = 0.2f;
		}

		// The volley ends once numShots reaches zero, which gives one second of idle before the
		// next choice.
		if (numShots <= 0) {
			startedAttack = false;
			attackRecharge = 1;

		}
	}

	private void fountain() {
		anim.CrossFade("Dobee_fountain");

		if (!startedAttack) {
			// A fountain fires fifty water shots from blowHole, 0.1 seconds apart, each thrown
			// upward with a wide random sideways spread.
			numShots = 50;
			startedAttack = true;

		nextSpawn -= 1;

	    }
		if (numShots > 0 && shotRecharge < 0) {
			GameObject newShot = Instantiate(waterBall, blowHole.position + new Vector3(Random.Range(-0.25f, 0.25f), Random.Range(-0.25f, 0.25f), Random.Range(-0.25f, 0.25f)), blowHole.rotation) as GameObject;
			newShot.rigidbody.velocity = blowHole.up * 5 + new Vector3(Random.Range(-10, 10), Random.Range(0, 5), Random.Range(-10, 10));

			numShots--;
			shotRecharge = 0.1f;
		}

		if (numShots <= 0) {
			startedAttack = false;
			attackRecharge = 1;

			// When the fountain ends, each spawned lecter gets the room reference and raises its
			// enemies count by one.
			for (int i = 0; i < lecters.Length; i++) {
				GameObject eyeBall = Instantiate(lecter, lecters[i].position, lecters[i].rotation) as GameObject;
				daddy.enemies+= 1;
				eyeBall.GetComponent<lecterAI>().daddy = daddy;
			}
		}
	}

	private void whip() {
		anim.CrossFade("Dobee_tail_whip");

		if (!startedAttack) {
			numShots = 1;
			startedAttack = true;
			shotRecharge = 0.95f;

			nextSpawn -= 1;

		}
		if (numShots > 0 && shotRecharge <= 0) {
			numShots--;
		}

		if (numShots <= 0) {
			startedAttack = false;
			attackRecharge = 1;

		}
	}
}
