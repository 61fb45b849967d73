/*
 * Controls a boss snail with two phases. At full health it crawls slowly toward the player. After
 * its first damage it enables every turret and alternates a roll charge with an eye attack.
 * rollAttack and eyeAttack each report whether their clip is still playing. Update feeds that into
 * rolling, so the end of one clip starts the other. At zero health it sets the battleSnail
 * achievement, lowers the room's enemy count and spawns the corpse.
 */
using UnityEngine;

public class snailAI : MonoBehaviour {
	public roomData daddy;
	public GameObject deadBody;
	health myHealth;
	Animation animations;
	Transform myTransform;
	Transform player;
	CharacterController controller;
	
	string attack = "battlesnailattack";
	string roll = "battlesnailroll";
	string walk = "battlesnailwalk";
	
	public GameObject[] turrets;
	bool barfing;
	Vector3 meToPlayer;
	
	bool rolling;
	float eyeTimer;
	public GameObject homer;
	public Transform eyehole;

	void Start () {
		myTransform = transform;
		myHealth = GetComponent<health>();
		animations = myTransform.FindChild("battle_snail_attack").gameObject.animation;
		player = GameObject.Find("Player").transform;
		controller = GetComponent<CharacterController>();
		
		
		animations[attack].speed = 2;
		animations[roll].speed = 2;
	}
	
	void Update () {
		if (myHealth.currentHealth > 0)
		{
			meToPlayer = (player.position - myTransform.position);
			meToPlayer.y = 0;
			
			//first phase, walk towards the player
			if (myHealth.currentHealth >= myHealth.maxHealth)
			{
				animations.CrossFade(walk);
				myTransform.rotation = Quaternion.Lerp (myTransform.rotation,
				                                        Quaternion.LookRotation(meToPlayer.normalized),
				                                        Time.deltaTime * 0.1f);
				// Crawls at 1 unit per second with a downward push that keeps the controller
				// grounded.
				controller.Move((myTransform.forward - new Vector3(0, 10, 0)) * Time.deltaTime * 1);
			}
			
			
			else
			{
				if (!barfing)
				{
					
					for (int i = 0; i < turrets.Length; i++)
					{
						//turn on turrets, retract his eyes
						turrets[i].GetComponent<turretAI>().enabled = true;
						
						// Pulls the collider center back while the eyes are retracted.
						controller.center = new Vector3(0, 0.26f, -0.04f);
						animations.CrossFade(roll);
					}
					barfing = true;
					rolling = true;
				}
				
				if (rolling)
				{
					rolling = rollAttack();
			    }
					
				else
				{
					// eyeAttack returns true while attacking, so rolling stays false until that
					// clip ends.
					rolling = !eyeAttack();
				}
			}
		}
		
		else 
		{
			GameObject.Find("Achievements").GetComponent<achievementData>().battleSnail = true;
			daddy.enemies -= 1;
			Instantiate(deadBody, myTransform.position, myTransform.rotation);
			Destroy(gameObject);
		}
	}
	
	bool rollAttack ()
	{
		myTransform.rotation = Quaternion.Lerp (myTransform.rotation,
		                                        Quaternion.LookRotation(meToPlayer.normalized),
		                                        Time.deltaTime * 5);
		// Rolls at 12, much faster than the crawl, with the same downward push.
		controller.Move((myTransform.forward - new Vector3(0, 10, 0)) * Time.deltaTime * 12);
		
		if (animations.IsPlaying(roll))
		{
			return true;
		}
		else
		{
			//expose snail eyeballs
			controller.center = new Vector3(0, 0.26f, 0.48f);
			animations.CrossFade(attack);
			// The homer fires 1.2 s into the eye attack.
			eyeTimer = 1.2f;
		}
		
		return false;
	}
	
	bool eyeAttack ()
	{
		myTransform.rotation = Quaternion.Lerp (myTransform.rotation,
		                                        Quaternion.LookRotation(meToPlayer.normalized),
		                                        Time.deltaTime * 10);
		eyeTimer -= Time.deltaTime;
		if (eyeTimer < 0)
		{
			GameObject proj = Instantiate(homer, eyehole.transform.position, Quaternion.identity) as GameObject;
			// The homer launches straight up at 5.
			proj.rigidbody.velocity = Vector3.up * 5;
			// A long reset means one homer per eye attack; rollAttack rearms it.
			eyeTimer = 100;
		}
		if (animations.IsPlaying(attack))
		{
			return true;
		}
		else
		{
			//retract eyes, roll again
			controller.center = new Vector3(0, 0.26f, -0.04f);
			animations.CrossFade(roll);
		}
		return false;
	}
}
