/*
 * Controls a hopping enemy that bounds about at random, biased toward the player. Inside 3 units
 * it commits to a self-destruct: it is pressed to the ground while its light brightens. When the
 * light peaks it zeroes its own health, and the death branch then detaches and enables the
 * explosion, lowers the room's enemy count and destroys the enemy.
 */
using UnityEngine;

public class bambiAI : MonoBehaviour {
	public GameObject explosion;
	public roomData daddy;
	
	Transform myTransform;
	CharacterController controller;
	Transform player;
	health myHealth;
	public Light myLight;
	
	/// <summary>
	/// Holds the current vertical speed, not a constant; it is reseeded from the controller every
	/// frame.
	/// </summary>
	float gravity = -10;
	float speed = 10;
	
	Vector3 moveDirection;

	//false = going to player, true = suiciding
	bool suicide;
	float changeDir;
	float waitToJump;
	Vector3 randomDir;

	void Start ()
	{
		myTransform = transform;
		controller = GetComponent<CharacterController>();
		player = GameObject.Find("Player").transform;
		myHealth = GetComponent<health>();
		moveDirection = myTransform.forward * 10;
		animation["Baahmba_hop"].speed = 1.2f;
	}
	
	void Update ()
	{
		if (myHealth.currentHealth > 0)
		{
			Vector3 meToPlayer = (player.position - myTransform.position);
			// The jump impulse and the -40 per second pull below build on the controller's real
			// vertical speed from the previous move.
			gravity = controller.velocity.y;
			if (suicide)
			{
				controller.Move(new Vector3(0, -20, 0) * Time.deltaTime);
				myLight.intensity += Time.deltaTime * 3;

				// Starting from intensity 0 at 3 per second, this takes about 0.67 s. Health -1
				// routes the next frame to the explosion branch.
				if (myLight.intensity >= 2)
				{
					myHealth.currentHealth = -1;
				}
			}
			
			
			//suicide charge if the player is close enough (you aren't totally safe in this situation, sorry!)
			else if (meToPlayer.magnitude < 3)
			{
				suicide = true;
				animation.Play("Baahmba_attack");
				audio.PlayOneShot(audio.clip);
			}
			
			
			
			//hop randomly
			if (!suicide)
			{
				changeDir -= Time.deltaTime;
				//if we are grounded
				if (Physics.Raycast(myTransform.position, -Vector3.up, collider.bounds.extents.y + 0.1f))
				{
					// Horizontal motion stops on landing and waits for the next hop.
					moveDirection = new Vector3(0, 0, 0);
					//choose a direction to hop
					if (changeDir < 0)
					{
						// Each axis is random within ±10, then 20 toward the player is added,
						// which usually outweighs the random part.
						randomDir = new Vector3(Random.Range(-speed, speed), Random.Range(-speed, speed), Random.Range(-speed, speed));
						//more likely to jump towards the player
						randomDir = randomDir + meToPlayer.normalized * speed * 2;
						animation["Baahmba_hop"].time = 0;
						animation.Play("Baahmba_hop");
						changeDir = 1;
						// The actual jump comes 0.3 s after the hop animation starts.
						waitToJump = 0.3f;
					}
				}
				
				else
				{
					// In the air the hop direction is reused; its y is replaced by gravity below.
					moveDirection = randomDir;
				}
				
				
				
				//jump shortly after the hop animation starts
				
				waitToJump -= Time.deltaTime;
				if (waitToJump < 0)
				{
					gravity = 12;
					// A large value stops a second jump until the next hop resets the timer.
					waitToJump = 10;
				}
				
				myTransform.rotation = Quaternion.Lerp(myTransform.rotation, 
				                                       Quaternion.LookRotation(new Vector3(randomDir.x, 0, randomDir.z)), 
				                                       Time.deltaTime * 15);
				
				gravity -= Time.deltaTime * 40;
				moveDirection.y = gravity;
				controller.Move(moveDirection * Time.deltaTime);
			}
		}
		
		else
		{
			explosion.SetActive(true);
			// Unparenting keeps the explosion alive after this object is destroyed.
			explosion.transform.parent = null;
			daddy.enemies -= 1;
			Destroy(gameObject);
		}
	}
}
