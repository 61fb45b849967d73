/*
 * Drives a boss enemy that, while its health is above zero, runs one attack state each frame
 * chosen by attack, then steers its rigidbody toward the player on the horizontal plane at the
 * current speed. Chase (state 1) runs and deals contact damage, and after 4 or 5 seconds switches
 * to saw blades (0) or shooting (2). Each of those sets speed to zero and returns to chase when
 * its own timer or shot count runs out. On death it sets an achievement flag, spawns a corpse,
 * decrements the room's enemy count and destroys itself.
 */
using UnityEngine;

public class hanzAI : MonoBehaviour {
	
	private Transform myTransform, player;
	private Rigidbody myBody;
	private health myHealth;
	public GameObject deadBody;
	public roomData daddy;
	private Vector3 meToPlayer;
	public float speed = 4f;
	private float gravity;
	public int attack;

	//saw variables
	public GameObject saw, lite;
	private float sawRate, groundSpikeTime;

	//gun shit variables
	private float runTime;
	/// <summary>
	/// Starts at 0, so the first visit to shoot() fires nothing; it only loads a burst of 3 to 6
	/// shots and goes back to chase.
	/// </summary>
	private int numShots;
	private string fire = "Hanz_one_shot";
	private string run = "Hanz_run_01";
	private string salute = "Hanz_salute";
	public Transform muzzle;
	public GameObject bullet;
	
	// Use this for initialization
	void Start () 
	{
		myTransform = transform;
		player = GameObject.Find("Player").transform;
		myBody = rigidbody;
		myHealth = GetComponent<health>();
		attack = 1;
		// The integer Random.Range excludes its maximum, so this gives 4 or 5 seconds.
		runTime = Random.Range(4, 6);
		groundSpikeTime = Random.Range(4, 6);

		animation[fire].wrapMode = WrapMode.Once;
		animation[salute].wrapMode = WrapMode.Once;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(myHealth.currentHealth > 0)
		{
			meToPlayer = player.position - myTransform.position;

			// These are separate ifs, so a state that sets attack to 1 also runs chase() in the
			// same frame, which sets speed to 7.5 before the move below.
			if(attack == 0)
				goundSpikes();
			if(attack == 1)
				chase();
			if(attack == 2)
				shoot();
			meToPlayer.y = 0;
			meToPlayer.Normalize();
			// Keeps the current vertical velocity so gravity still acts while the horizontal
			// velocity is overwritten.
			gravity = myBody.velocity.y;
			myBody.velocity = (meToPlayer * speed) + new Vector3(0, gravity, 0);
			myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(new Vector3(meToPlayer.x, 0, meToPlayer.z)), Time.deltaTime * 15);
		}
		else
		{
			GameObject.Find("Achievements").GetComponent<achievementData>().hanz = true;
			Instantiate(deadBody, myTransform.position, myTransform.rotation);
			daddy.enemies--;
			Destroy(gameObject);
		}
	}

	private void goundSpikes()
	{
		speed = 0;

		if(!animation.isPlaying)
		{
			animation.Stop();
		}
		sawRate -= Time.deltaTime;
		//spawn a saw blade every rndom time - random xyz - limit x and z to play space
		if(sawRate < 0)
		{
			// The integer ranges give offsets of -8 to 7 on x and -9 to 8 on z around the player.
			Vector3 rndSpawn = new Vector3(player.position.x + Random.Range(-8, 8), myTransform.position.y, player.position.z + Random.Range(-9, 9));
			Instantiate(lite, rndSpawn + new Vector3(0, 12, 0), myTransform.rotation);
			GameObject newSaw = Instantiate(saw, rndSpawn + new Vector3(0, -35, 0), myTransform.rotation) as GameObject;
			newSaw.rigidbody.velocity = new Vector3(0, 40, 0);
			sawRate = Random.Range(0.25f, 0.5f);
		}
		groundSpikeTime -= Time.deltaTime;

		if(groundSpikeTime < 0)
		{
			groundSpikeTime = Random.Range(4, 6);
			attack = 1;
		}
	}

	private void chase()
	{
		speed = 7.5f;
		//animate run
		//chase player
		animation.CrossFade(run);
		runTime -= Time.deltaTime;

		//attack player when close
		if(new Vector3(meToPlayer.x, meToPlayer.y, meToPlayer.z).magnitude < 4)
		{
			player.gameObject.GetComponent<healthMessenger>().takeDamage(1, 0, false, false);
		}

		//every random time start new attack
		if(runTime < 0)
		{
			runTime = Random.Range(4, 6);
			
			//random attack
			if(Random.Range(0, 2) == 0)
			{
				animation.CrossFade(salute);
				attack = 0;
			}
			else
			{
				attack = 2;
			}
		}
	}

	private void shoot()
	{
		speed = 0;

		if(numShots > 0)
		{
			if(!animation.isPlaying)
			{
				animation.CrossFade(fire);
				numShots--;
				GameObject newBullet = Instantiate(bullet, muzzle.position, muzzle.rotation) as GameObject;
				newBullet.rigidbody.velocity = (player.position - newBullet.transform.position).normalized * 50;
			}
		}
		else
		{
			numShots = Random.Range(3, 7);
			attack = 1;
		}
	}
}
