/*
 * Controls a boss with three states in attack: 0 throws fireballs, 1 runs at the player, 2 screams
 * and sprays vomit. Update dispatches to the handler for the current state. It then sets
 * horizontal velocity toward the player at the speed that handler chose, keeping vertical velocity
 * for gravity. The checks are separate ifs, so a handler that switches state lets the next handler
 * run in the same frame. At zero health it sets the banshee achievement, spawns the corpse and
 * lowers the room's enemy count.
 */
using UnityEngine;

public class lucretiaAI : MonoBehaviour {

	Transform myTransform;
	Transform player;
	Rigidbody myBody;
	float fireRate;
	health myHealth;
	public GameObject deadBody;
	public roomData daddy;

	float speed = 4;
	float gravity;
	/// <summary>
	/// Remaining throws before chasing; each finished throw clip takes one off.
	/// </summary>
	int numThrows;
	Vector3 meToPlayer;
	public GameObject fakeFireBall;
	public GameObject fireball;
	public Transform mouth;
	public GameObject vomit;
	int attack;
	bool isRunning;
	float cooldown;
	int numVomits;
	bool thrownFire;
	bool madeFire;
	
	string move = "Lucretia_move";
	string scream = "Lucretia_scream";
	string thro = "Lucretia_throw";

	void Start () {
		myTransform = transform;
		player = GameObject.Find("Player").transform;
		myBody = rigidbody;
		animation[thro].speed = 0.75f;
		animation[move].speed = 0.75f;
		animation[scream].speed = 0.75f;
		animation[move].wrapMode = WrapMode.Once;
		myHealth = GetComponent<health>();
	}
	
	void Update () {

		if (myHealth.currentHealth > 0)
		{			
			meToPlayer = player.position-myTransform.position;
			
			//throw 
			if (attack == 0)
			{
				throwFire();
			}
			
			//chase
			if (attack == 1)
			{
				chase ();
			}
			
			//scream
			if (attack == 2)
			{
				vomitFire();
			}
			
			
			//apply movement
			meToPlayer.y = 0;
			meToPlayer.Normalize();
			gravity = myBody.velocity.y;
			// Speed is 5 while throwing, 20 while chasing and 0 while screaming.
			myBody.velocity = meToPlayer * speed + new Vector3(0, gravity, 0);
			
			myTransform.rotation = Quaternion.Lerp(myTransform.rotation, 
			                                       Quaternion.LookRotation(new Vector3(meToPlayer.x, 0, meToPlayer.z)), 
			                                       Time.deltaTime * 15);
		}
		
		else 
		{
			GameObject.Find("Achievements").GetComponent<achievementData>().banshee = true;
			Instantiate(deadBody, myTransform.position, myTransform.rotation);
			daddy.enemies -= 1;
			Destroy(gameObject);
		}
	}
	
	
	
	void chase ()
	{
		thrownFire = false;
		madeFire = false;
		speed = 20;
		if (!isRunning)
		{
			// isRunning limits this crossfade to once per entry into the chase.
			animation.CrossFade(move, 0.5f);
			isRunning = true;
		}
		if (animation[move].time > 0.5f)
		{
			// Because move plays once, stopping it after 0.5 s cuts the run animation short.
			animation.Stop();
		}
		
		// Height is ignored for the scream range; Update has not flattened meToPlayer yet at this
		// point.
		meToPlayer.y = 0;
		
		//close enough, scream
		if (meToPlayer.magnitude < 5)
		{
			attack = 2;
			animation.CrossFade(scream, 0.5f);
		}
	}
	
	void vomitFire ()
	{
		thrownFire = false;
		madeFire = false;
		isRunning = false;
		speed = 0;
		animation[move].time = 0;
		cooldown -= Time.deltaTime;
		// After 0.5 s into the scream, a glob fires every 0.2 s.
		if (animation[scream].time > 0.5f && cooldown < 0)
		{
			GameObject proj = Instantiate(vomit, mouth.position, mouth.transform.rotation) as GameObject;
			// Aim gets up to ±0.5 of random offset per axis. The integer range gives a speed of 6,
			// 7 or 8.
			proj.rigidbody.velocity = ((player.position - mouth.position).normalized + new Vector3(Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f)))* Random.Range(6, 9);
			numVomits -= 1;
			cooldown = 0.2f;
		}
		if (!animation.isPlaying)
		{
			numVomits = 6;
			// This distance still includes height. Past 7.5 units the boss returns to throwing 1–3
			// times.
			if (meToPlayer.magnitude > 7.5)
			{
				numThrows = Random.Range(1, 4);
				attack = 0;
				thrownFire = false;
				madeFire = false;
			}
			//if player didn't escape, scream again
			else
			{
				animation.CrossFade(scream, 0.5f);
			}
		}
	}
	
	void throwFire ()
	{
		isRunning = false;
		speed = 5;
		animation[move].time = 0;
		//show fireball in hand
		if (animation[thro].time > 0.3f && !madeFire)
		{
			fakeFireBall.SetActive(true);
			madeFire = true;
			// The throw clip speeds up to 1 once the fireball appears; it is reset to 0.75 when
			// the clip ends.
			animation[thro].speed = 1;
		}
		
		//throw after arm stretches out
		if (animation[thro].time > 0.7f && !thrownFire)
		{
			// Restores the prop's hand position before hiding it; the real fireball launches from
			// there at 50.
			fakeFireBall.transform.localPosition = new Vector3(0.1269769f, -0.01987208f, -0.3892995f);
			fakeFireBall.SetActive(false);
			
			GameObject proj = Instantiate(fireball, fakeFireBall.transform.position, fakeFireBall.transform.rotation) as GameObject;
			proj.rigidbody.velocity = (player.position - proj.transform.position).normalized * 50;
			thrownFire = true;
		}
		
		if (!animation.isPlaying)
		{
			thrownFire = false;
			madeFire = false;
			numThrows -= 1;
			animation[thro].speed = 0.75f;
			
			// numThrows reaching -1 means the throws are used up, so the boss starts chasing.
			if (numThrows < 0)
			{
				attack = 1;
			}
			
			else
			{
				animation.CrossFade(thro, 0.5f);
			}
		}
	}
}
