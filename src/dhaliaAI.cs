/*
 * Runs a boss that turns toward the player, sprays shots upward in random directions and, on a
 * countdown, spawns waves of minions into its room in a fixed five-step cycle. Start tells the
 * player's controls the fight has begun and sets the first delay from the floor level. Update
 * drives the aiming, the firing, the wave timer and the one-time death handling. Each spawned
 * minion is linked to the same roomData and added to its enemies count, and that count is lowered
 * by one when this boss dies. The looped and twice flags record whether the cycle wrapped and then
 * reached its last wave again, which the death step turns into an achievement.
 */
using UnityEngine;

public class dhaliaAI : MonoBehaviour {
	public roomData daddy;
	public GameObject deadBody;

	private Transform myTransform;
	private Transform player;
	private health myHealth;

	private Vector3 moveDir;

	/// <summary>
	/// Index of the next wave, from 0 to 4; it wraps back to 0 after wave 4.
	/// </summary>
	private int stage;

	/// <summary>
	/// Seconds left until the next wave spawns; Update counts it down every frame.
	/// </summary>
	private float nextStage;

	public GameObject skully;
	public GameObject bigb;
	public GameObject iris;
	public GameObject namenlos;
	public GameObject skortch;
	public GameObject adaru;

	public Transform skullyspawn1;
	public Transform skullyspawn2;
	public Transform[] irisSpawn;
	public Transform[] namenlosSpawn;
	public Transform bigBSpawn;
	public Transform skortchSpawn;

	private bool dead;

	/// <summary>
	/// looped is set the first time the cycle wraps past wave 4; twice is set only when wave 4 runs
	/// again after that.
	/// </summary>
	private bool looped;
	private bool twice;

	/// <summary>
	/// Countdown to the next spray shot; it starts at zero, so the first shot fires on the first
	/// living frame.
	/// </summary>
	private float fireRate;
	public GameObject shot;

	// Use this for initialization
	void Start () {
		myTransform = transform;
		player = GameObject.Find("Player").transform;
		player.GetComponent<controls>().startDhalia();
		myHealth = GetComponent<health>();

		// Level 7 waits a shorter 10 seconds before the first wave; any other level waits 20.
		if (GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().level == 7) {
			nextStage = 10;
		} else {

			nextStage = 20;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (myHealth.currentHealth > 0) {
			Vector3 meToPlayer = player.position - myTransform.position;

			// Zeroing the y component makes the boss turn only around the vertical axis, easing
			// toward the player at a rate scaled by frame time.
			myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(new Vector3(meToPlayer.x, 0, meToPlayer.z)), Time.deltaTime * 10);




			fireRate -= Time.deltaTime;
			if (fireRate < 0) {
				GameObject newShot = Instantiate(shot, myTransform.position + Vector3.up, Quaternion.identity) as GameObject;
				// The direction is a random point in the unit sphere nudged up by a quarter unit,
				// so shots lean upward; integer Random.Range(4, 8) gives a speed of 4 to 7.
				newShot.rigidbody.velocity = (Random.insideUnitSphere + Vector3.up / 4).normalized * Random.Range(4, 8);
				fireRate = 0.1f;
			}

			nextStage -= Time.deltaTime;

			if (nextStage < 0) {
				switch(stage) {
				case 0:
				GameObject newSkully = Instantiate(skully, skullyspawn1.position, skullyspawn1.rotation) as GameObject;
					newSkully.GetComponent<skullyAI>().daddy = daddy;
					newSkully.GetComponent<health>().isBoss = false;
					// Each minion gets this room as its daddy, is marked non-boss and has the flag
					// set on its spawnObjectsOnDeath, and the room's enemies count rises by one
					// for it.
					newSkully.GetComponent<spawnObjectsOnDeath>().dontSpawnShit = true;
					daddy.enemies++;

					newSkully = Instantiate(skully, skullyspawn2.position, skullyspawn2.rotation) as GameObject;
					newSkully.GetComponent<skullyAI>().daddy = daddy;
					newSkully.GetComponent<health>().isBoss = false;
					newSkully.GetComponent<spawnObjectsOnDeath>().dontSpawnShit = true;
					daddy.enemies+= 1;
					break;

				case 1:
					GameObject newAdaru = Instantiate(adaru, skullyspawn1.position, skullyspawn1.rotation) as GameObject;
					newAdaru.GetComponent<adaruAI>().daddy = daddy;
					newAdaru.GetComponent<health>().isBoss = false;
					newAdaru.GetComponent<spawnObjectsOnDeath>().dontSpawnShit = true;
					daddy.enemies++;

					newAdaru = Instantiate(adaru, skullyspawn2.position, skullyspawn2.rotation) as GameObject;
					newAdaru.GetComponent<adaruAI>().daddy = daddy;
					newAdaru.GetComponent<health>().isBoss = false;
					newAdaru.GetComponent<spawnObjectsOnDeath>().dontSpawnShit = true;
					daddy.enemies+= 1;
					break;

				case 2:
					// This loop reads irisSpawn indices 0 to 4, so that array needs at least five
					// entries; case 3 likewise needs three namenlosSpawn entries.
					for (int i = 0; i < 5; i++) {
						GameObject newIris = Instantiate(iris, irisSpawn[i].position, irisSpawn[i].rotation) as GameObject;
						newIris.GetComponent<irisAI>().daddy = daddy;
						newIris.GetComponent<health>().isBoss = false;
						newIris.GetComponent<spawnObjectsOnDeath>().dontSpawnShit = true;
						daddy.enemies+= 1;
					}
					break;
				case 3:
					for (int i = 0; i < 3; i++) {
						GameObject newNamenlos = Instantiate(namenlos, namenlosSpawn[i].position, namenlosSpawn[i].rotation) as GameObject;
						newNamenlos.GetComponent<namenlosAI>().daddy = daddy;
						newNamenlos.GetComponent<health>().isBoss = false;
						newNamenlos.GetComponent<spawnObjectsOnDeath>().dontSpawnShit = true;
						daddy.enemies+= 1;
					}

					GameObject newBigB = Instantiate(bigb, bigBSpawn.position, bigBSpawn.rotation) as GameObject;
					newBigB.GetComponent<BigB>().daddy = daddy;
					newBigB.GetComponent<health>().isBoss = false;
					newBigB.GetComponent<spawnObjectsOnDeath>().dontSpawnShit = true;
					daddy.enemies+= 1;

					break;

				case 4:
					for (int i = 0; i < 10; i++) {
						// Ten skortch spawn scattered on a sphere of radius 3 around the single
						// spawn point.
						GameObject newSkortch = Instantiate(skortch, skortchSpawn.position + Random.onUnitSphere * 3, skortchSpawn.rotation) as GameObject;
						newSkortch.GetComponent<skortchAI>().daddy = daddy;
						newSkortch.GetComponent<health>().isBoss = false;
						newSkortch.GetComponent<spawnObjectsOnDeath>().dontSpawnShit = true;
						daddy.enemies+= 1;
					}
					// Reaching wave 4 after a wrap marks a second full pass, which is what the
					// doubleTap achievement checks.
					if (looped) {
						twice = true;
					}
					break;

				}


				// Integer Random.Range(37, 51) gives 37 to 50 seconds between waves.
				nextStage = Random.Range(37, 51);

				stage += 1;

				// After wave 4 the cycle restarts at wave 0 with a longer pause of 60 to 74
				// seconds.
				if (stage > 4) {
					stage = 0;
					looped = true;
					nextStage = Random.Range(60, 75);
				}
			}

		} else if (!dead) {
			// This block runs once, guarded by dead: it sets the achievements, tells the player's
			// controls the fight ended, and resets the ghost timer when no ghost exists.
			GameObject.Find("Achievements").GetComponent<achievementData>().dhalia = true;
			GameObject.Find("Achievements").GetComponent<achievementData>().childAbuse = true;
			if (twice && looped) {
				GameObject.Find("Achievements").GetComponent<achievementData>().doubleTap = true;
			}

			player.GetComponent<controls>().endDhalia();

			if (!GameObject.Find("ghost(Clone)")) {
				GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().ghostTimer = 0;
			}

			dead = true;
			// On level 7 the object stays in the scene with only its collider disabled, so the
			// dead flag is what stops this block from repeating; on other levels a corpse replaces
			// it.
			if (GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().level == 7) {
				GetComponent<BoxCollider>().enabled = false;
				daddy.enemies--;
			} else {
				Instantiate(deadBody, myTransform.position, myTransform.rotation);
				daddy.enemies--;
				Destroy(gameObject);
			}
		}

		// Anything that falls below y = -100 is removed, whatever its health.
		if (myTransform.position.y < -100) {
			Destroy(gameObject);
		}
	}
}
