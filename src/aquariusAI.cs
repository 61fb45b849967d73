/*
 * Controls a boss that swims after the player and switches between two attacks, tracked in attack.
 * A trident lunge fires inside 3 horizontal units. A ground pound that launches a spray of homing
 * shots repeats on a 5-second cooldown. Each attack returns to state 0 when its animation stops
 * playing. At zero health it sets the aquarius achievement, spawns the corpse and lowers the
 * room's enemy count.
 */
using UnityEngine;

public class aquariusAI : MonoBehaviour {
	Transform myTransform;
	Transform player;
	health myHealth;
	public GameObject deadBody;
	public roomData daddy;
	Vector3 meToPlayer;
	CharacterController controller;
	Animation anim;
	/// <summary>
	/// Delay from the start of a ground pound to its volley.
	/// </summary>
	float timer = 1.2f;
	int shotsToFire = 5;
//0 = normal
//1 = attacking
//2 = homer shooting
	int attack;
	public GameObject trident;
	public Transform tridentBase;
	public GameObject shot;
	float homerCooldown;

	void Start () {
		myTransform = transform;
		player = GameObject.Find("Player").transform;
		myHealth = GetComponent<health>();
		controller = GetComponent<CharacterController>();
		anim = myTransform.FindChild("Aquarius_idle").animation;
		anim["Aquarius_swim_attack"].speed = 3;
		anim["aquarius_ground_pound"].speed = 2;
		anim["Aquarius_swim"].wrapMode = WrapMode.Loop;
		anim.CrossFade("Aquarius_swim");
	}
	
	void Update () {
		if (myHealth.currentHealth > 0)
		{
			meToPlayer = (player.position - myTransform.position);
			meToPlayer.y = 0;

			// This check comes before the ground-pound check, so close range takes priority on the
			// same frame.
			if (meToPlayer.magnitude < 3 &&
			    attack == 0)
			{
				attack = 1;
				anim.CrossFade("Aquarius_swim_attack");
				trident.SetActive(true);
			}
			
			// The cooldown starts at 0, so the first frame out of trident range begins a ground
			// pound.
			homerCooldown -= Time.deltaTime;
			if (attack == 0 &&
			    homerCooldown < 0)
			{
				anim.CrossFade("aquarius_ground_pound");
				attack = 2;
				homerCooldown = 5;
			}
			
			
			
			//chase if not attacking
			
			if (attack == 0)
			{
				meToPlayer.Normalize();
				myTransform.rotation = Quaternion.Lerp (myTransform.rotation,
				                                        Quaternion.LookRotation(meToPlayer.normalized),
				                                        Time.deltaTime * 10);
				// The fixed downward term pushes the controller into the floor so it stays
				// grounded. The horizontal speed is 15.
				controller.Move((myTransform.forward - new Vector3(0, 10, 0)) * Time.deltaTime * 15);
				
			}
			
			//trident attack
			else if (attack == 1)
			{
				myTransform.rotation = Quaternion.Lerp (myTransform.rotation,
				                                        Quaternion.LookRotation(meToPlayer.normalized),
				                                        Time.deltaTime * 10);
				// During the lunge the boss keeps turning but moves at a third of the chase speed.
				controller.Move((myTransform.forward - new Vector3(0, 10, 0)) * Time.deltaTime * 5);
				
				if (!anim.IsPlaying("Aquarius_swim_attack"))
				{
					trident.SetActive(false);
					anim.CrossFade("Aquarius_swim");
					attack = 0;
				}
				
			}
			
			//ground pound homers
			else if (attack == 2)
			{
				
				//turn towards player
				myTransform.rotation = Quaternion.Lerp (myTransform.rotation,
				                                        Quaternion.LookRotation(meToPlayer.normalized),
				                                        Time.deltaTime * 5);
				
				//fire a bunch of homers at random directions slightly up\towards the player
				timer -= Time.deltaTime;
				if (timer <  0)
				{
					for (int i = 0; i < shotsToFire; i++)
					{
						// Each shot spawns at a random point one unit from the trident base.
						GameObject proj = Instantiate(shot, (tridentBase.position) + Random.onUnitSphere, Quaternion.identity) as GameObject;
						// A random sum can cancel out to a zero vector. The loop rerolls until the
						// shot actually moves. Here meToPlayer is the unnormalized horizontal
						// offset, so the farther away the player is, the more strongly the spray
						// leans toward them. Random.Range(5, 7) with integers gives a speed of 5
						// or 6.
						while (proj.rigidbody.velocity.magnitude == 0)
						{
							proj.rigidbody.velocity = (Random.onUnitSphere + Vector3.up / 2 + meToPlayer / 2).normalized * Random.Range(5, 7);
						}
					}
					// 50 seconds is far longer than the clip, so each ground pound fires only one
					// volley; the return to neutral below rearms it.
					timer = 50;
					// Integer range: the next ground pound fires 4 to 6 shots.
					shotsToFire = Random.Range(4, 7);
				}
				
				//back to neutral after
				if (!anim.IsPlaying("aquarius_ground_pound"))
				{
					// Restores the delay so the next ground pound fires its volley again.
					timer = 1.2f;
					anim.CrossFade("Aquarius_swim");
					attack = 0;
				}
			}
		}
		
		//wow you won
		else
		{
			GameObject.Find("Achievements").GetComponent<achievementData>().aquarius = true;
			// The corpse takes the rotation of the animated child rather than the root.
			Instantiate(deadBody, myTransform.position, anim.transform.rotation);
			daddy.enemies -= 1;
			Destroy(gameObject);
		}
	}
}
