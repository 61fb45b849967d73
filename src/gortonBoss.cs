/*
 * Runs a boss that picks one of three behaviours at random whenever switchState is set: walking
 * around the player, throwing a sickle, or spraying blowfish. Update reads the player offset each
 * frame and dispatches on state, and each behaviour sets switchState again when its timer or
 * animation finishes. The sickle throw depends on evilSickleAI, which clears putBack when the
 * sickle returns; that makes this boss play the throw clip backward and show the held sickle
 * again. On death, the thrown sickle clone is destroyed along with the boss.
 */
using UnityEngine;

public class gortonBoss : MonoBehaviour {
	public GameObject deadBody;
	public roomData daddy;
	
	private Transform myTransform;
	private Transform player;
	private health myHealth;
	private Rigidbody myBody;

	private Animation myAnimation;

	private float runTimer;

	private Vector3 meToPlayer;

	private bool switchState;

	/// <summary>
	/// Stays at -1 until the first Update picks a state; Start sets switchState so that happens on
	/// the first frame.
	/// </summary>
	private int state = -1;
	
	public GameObject fakeSickle;
	public GameObject sickle;

	/// <summary>
	/// Cleared by the returning sickle, and set again once the reversed throw clip finishes.
	/// </summary>
	public bool putBack = true;

	private bool thrown;

	public GameObject blowFish;
	public Transform blowHole;
	private float fireRate;
	
	void Start () {
		myTransform = transform;
		player = GameObject.Find("Player").transform;
		putBack = true;

		myHealth = GetComponent<health>();

		myAnimation = animation;
		myAnimation["Dad_sickle_attack"].speed = 2;
		myAnimation["Dad_walk"].speed = 3;
		myAnimation["Dad_attack"].speed = 2;
		myAnimation["Dad_walk"].wrapMode = WrapMode.Loop;
		myAnimation.Play("Dad_sickle_attack");
		myBody = rigidbody;


		switchState = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (myHealth.currentHealth > 0) {
			meToPlayer = player.position - myTransform.position;

			if (switchState == true) {
				// Integer Random.Range(0, 3) picks 0, 1 or 2 with equal chance.
				state = Random.Range(0, 3);
				switchState = false;

				if (state == 0) {
					myAnimation.CrossFade("Dad_walk");
					runTimer = Random.Range(2.0f, 5.0f);
				} else if (state == 1) {
					myAnimation.CrossFade("Dad_sickle_attack");
				} else if (state == 2) {
					myAnimation.CrossFade("Dad_attack");
				}

			}

			if (state == 0) {
				myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(new Vector3(meToPlayer.x, 0, meToPlayer.z)), Time.deltaTime * 10);
				meToPlayer.y = 0;
				// Holds a distance near 5 units. Farther away it runs in at 10 units per second,
				// closer it backs off at 20, and it keeps the current vertical velocity so falling
				// still applies.
				if (meToPlayer.magnitude > 5) {
					meToPlayer.Normalize();
					meToPlayer *= 10;
					meToPlayer.y = myBody.velocity.y;
					myBody.velocity = meToPlayer;
				} else {
					meToPlayer.Normalize();
					meToPlayer *= -20;
					meToPlayer.y = myBody.velocity.y;
					myBody.velocity = meToPlayer;
				}
				runTimer -= Time.deltaTime;
				if (runTimer < 0) {
					switchState = true;
				}
			} else if (state == 1) {
				throwSickle();
			} else if (state == 2) {
				shootBlowfish();
			}

			
		} else {
			GameObject.Find("Achievements").GetComponent<achievementData>().daddy = true;
			Instantiate(deadBody, myTransform.position, myTransform.rotation);
			daddy.enemies--;
			Destroy(GameObject.Find("evilSickle(Clone)"));
			Destroy(gameObject);
		}
	}

	private void throwSickle() {
		if (!thrown) {
			myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(new Vector3(meToPlayer.x, 0, meToPlayer.z)), Time.deltaTime * 10);

			meToPlayer.y = 0;
			meToPlayer.Normalize();
			meToPlayer *= 5;
			meToPlayer.y = myBody.velocity.y;
			myBody.velocity = meToPlayer;
		}

		// At 2.8 seconds into the clip, the held sickle is hidden and a real one is launched
		// toward the player at 69 units per second. The clip is then frozen until the sickle comes
		// back.
		if (myAnimation["Dad_sickle_attack"].time > 2.8f && !thrown && putBack) {
			fakeSickle.SetActive(false);

			GameObject newSickle = Instantiate(sickle, fakeSickle.transform.position, myTransform.rotation) as GameObject;
			newSickle.rigidbody.velocity = (player.position - fakeSickle.transform.position).normalized * 69;

			thrown = true;
			myAnimation["Dad_sickle_attack"].speed = 0;
		}
		if (!putBack) {
			// A speed of -2 runs the clip backward; when it stops playing, the throw resets and a
			// new state is chosen.
			myAnimation["Dad_sickle_attack"].speed = -2;

			if (thrown) {
				fakeSickle.SetActive(true);
				thrown = false;
			}
			if (!myAnimation.isPlaying) {
				putBack = true;
				thrown = false;
				switchState = true; 

				myAnimation["Dad_sickle_attack"].speed = 2;
			}
		}
	}

	private void shootBlowfish() {
		myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(new Vector3(meToPlayer.x, 0, meToPlayer.z)), Time.deltaTime * 10);

		fireRate -= Time.deltaTime;
		// Shots leave only during the 1.25 to 2.75 second window of the clip, one every 0.1
		// seconds.
		if (fireRate < 0 && myAnimation["Dad_attack"].time > 1.25f && myAnimation["Dad_attack"].time < 2.75f) {
			GameObject newShot = Instantiate(blowFish, blowHole.position, blowHole.rotation) as GameObject;
			newShot.rigidbody.velocity = blowHole.up * 4;
			fireRate = 0.1f;
		}

		if (!myAnimation.isPlaying) {
			switchState = true;
		}
	}
}
