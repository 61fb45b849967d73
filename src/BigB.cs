/*
 * Drives a flying enemy that drifts in a random direction while closing on the player and turning
 * to face it. It fires timed volleys, one projectile per bullet origin from the last index down to
 * zero, followed by one tar shot from the mouth. fireRate and numShots together form the volley
 * cycle, and vomiting and vomitShot make sure the mouth shot fires once per attack clip. At zero
 * health it leaves a corpse, lowers the room's enemy count and destroys itself.
 */
using UnityEngine;

public class BigB : MonoBehaviour {
	public GameObject deadBody;
	public roomData daddy;

	health myHealth;
	Transform myTransform;
	Rigidbody myBody;
	Transform playerTransform;
	Animation anm;
	Vector3 randomDir;
	float changeDirection;
	float fireRate;
	public GameObject homer;
	public GameObject straight;
	public GameObject venom;
	public Transform[] bulletOrigins;
	/// <summary>
	/// Index into bulletOrigins of the next shot; -1 means the volley is spent. It starts at 0, so
	/// the very first shot is one straight projectile from origin 0 before any full volley begins.
	/// </summary>
	int numShots;
	public Transform mouth;
	Vector3 meToPlayer;
	bool spawningSpiders;
	bool vomiting;
	bool vomitShot;

	void Start () {
		myHealth = GetComponent<health>();
		myTransform = transform;
		myBody = rigidbody;
		playerTransform = GameObject.Find("Player").transform;
		anm = myTransform.FindChild("Big_B_attack").gameObject.animation;
	}
	
	void Update () {
		if (myHealth.currentHealth > 0)
		{
			meToPlayer = playerTransform.position - myTransform.position;
			
			//shoot bullets
			fireRate -= Time.deltaTime;
			// Covers about 10 × deltaTime of the remaining turn each frame, so facing eases toward
			// the player rather than snapping.
			myTransform.rotation = Quaternion.Lerp (myTransform.rotation, Quaternion.LookRotation(new Vector3(meToPlayer.x, meToPlayer.y, meToPlayer.z)), Time.deltaTime * 10);

			
			//spider mouth animation
			if (!vomiting)
			{
				anm.CrossFade("big_B_idle");
			}
			
			//random movement
			changeDirection -= Time.deltaTime;
			if (changeDirection <= 0)
			{
				// Integer arguments give whole numbers from -10 to 9 per axis, rescaled to a drift
				// speed of 2.5. An all-zero pick yields no drift until the next change.
				randomDir = new Vector3(Random.Range(-10, 10), Random.Range(-10, 10), Random.Range(-10, 10));
				randomDir = randomDir.normalized * 2.5f;
				changeDirection = Random.Range(1f, 2f);
			}
			
			//if wall in the way, turn around
			if (Physics.Raycast(myTransform.position, myBody.velocity.normalized, 6))
			{
				// Zeroing the timer makes the next frame pick a fresh drift direction. The ray
				// follows last frame's velocity, which includes the chase component.
				changeDirection = 0;
			}
			
			// Velocity is rebuilt every frame as the 2.5 drift plus 5 toward the player, so
			// outside forces do not persist.
			myBody.velocity = randomDir;
			
			//chase player
			myBody.velocity += (playerTransform.position - myTransform.position).normalized * 5;

			
			if (fireRate < 0)
			{
				if (numShots >= 0)
				{
					//one of these will home, lucky you
					if (numShots == 1 || numShots == 4)
					{
						// Homers leave at speed 5; straight shots below leave at 25. Both are
						// aimed at the player's position at the moment of firing.
						GameObject proj = Instantiate(homer, bulletOrigins[numShots].position, Quaternion.identity) as GameObject;
						proj.rigidbody.velocity = (playerTransform.position - proj.transform.position).normalized *5;
					}
					
					else
					{
						GameObject proj = Instantiate(straight, bulletOrigins[numShots].position, Quaternion.identity) as GameObject;
						proj.rigidbody.velocity = (playerTransform.position - proj.transform.position).normalized *25;
					}
					
					fireRate = 0.1f;
					numShots -= 1;
				}
				
				
				else
				{
					//start the next volley, count down
					fireRate = Random.Range(2f, 3f);
					// With 6 origins, shots go from index 5 down to 0, 0.1 s apart. The next
					// timeout then starts a new volley after a 2–3 s wait.
					numShots = bulletOrigins.Length - 1;
					// Rewinding the clip restarts the 0.6 s threshold that releases the mouth
					// shot.
					anm["big_B_attack"].time = 0;
					anm.CrossFade("big_B_attack");
					vomiting = true;
					vomitShot = false;
				}
			}
			
			//shoot the tar stuff out of its head
			if (vomiting && anm["big_B_attack"].time >= 0.6f && !vomitShot)
			{
				GameObject proj = Instantiate(venom, mouth.position, Quaternion.identity) as GameObject;
				proj.rigidbody.velocity = (playerTransform.position - proj.transform.position).normalized * 30;
				vomitShot = true;
			}
			
			// Once the attack clip ends, the idle crossfade above resumes.
			if (!anm.isPlaying)
			{
				vomiting = false;
			}
		}
		
		else 
		{
			Instantiate(deadBody, myTransform.position, myTransform.rotation);
			daddy.enemies -= 1;
			Destroy(gameObject);
		}
	}
}
