/*
 * Drives a boss that strafes around the player and alternates two attacks, switching between them
 * by animation time: a burst of projectiles from each leg in turn, then a projectile aimed from
 * the mouth. One timer gates both attacks, and the invert sign, flipped at random during attacks,
 * sets the strafe direction. At zero health it sets an achievement flag, spawns a corpse,
 * decrements the room's enemy count and destroys itself.
 */
using UnityEngine;

public class mommyAI : MonoBehaviour
{

	Transform myTransform;
	Animation anim;
	Rigidbody myBody;
	Transform player;
	public GameObject deadBody;
	health myHealth;

	public roomData daddy;


	public Transform mouth;

	public Transform[] legs;
	int legIndex;

	public GameObject homer;
	public GameObject flies;
	float timer;
	int invert = 1;

	// Use this for initialization
	void Start ()
	{
		myTransform = transform;
		anim = myTransform.FindChild ("mom_walk").animation;
		myBody = rigidbody; 
		player = GameObject.Find ("Player").transform;
		myHealth = GetComponent<health> ();

		anim.CrossFade ("mom_flies");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (myHealth.currentHealth > 0) {
			/*shooting mechanism*/										
			Vector3 meToPlayer = player.position - myTransform.position;
			meToPlayer.Normalize ();

			timer -= Time.deltaTime;
			if (timer < 0) {

				if (anim ["mom_shoot"].time > 1.5f) {
					// Each shot spawns one unit up from the current leg and travels along that
					// leg's up axis at speed 8. The next leg fires 0.025 s later, and after the
					// last leg the wait becomes 1 s and the index wraps to 0.
					GameObject homie = Instantiate (homer, legs [legIndex].position + legs [legIndex].up, myTransform.rotation) as GameObject;
					homie.rigidbody.velocity = legs [legIndex].up * 8 ;
					legIndex++;
					timer = 0.025f;
					if (legIndex == legs.Length) {
						timer = 1;
						legIndex = 0;
						if (Random.Range (0, 2) == 0) {
							invert *= -1;
						}
					}
				}//that's all for you homie(s).
				if (anim ["mom_shoot"].time > 1.7f) {
						anim.CrossFade ("mom_flies");			
				}
				if (anim ["mom_flies"].time > 1) {
						GameObject fly = Instantiate (flies, mouth.position + mouth.forward, myTransform.rotation) as GameObject;
						fly.rigidbody.velocity = (player.position - mouth.position).normalized * 6 * 2;

						if (Random.Range (0, 2) == 0) {
							invert *= -1;
						}
						timer = 0.33f;
				}
				if (anim ["mom_flies"].time > 1.2f) {
					anim.CrossFade ("mom_shoot");
					
				}
			}
			/*End Shooting Mechanism*/
		
		
			/*movement mechanism*/
			meToPlayer.y = 0;
			myTransform.rotation = Quaternion.Lerp (myTransform.rotation, Quaternion.LookRotation (meToPlayer), Time.deltaTime * 15);
			// Beyond 8 units it moves diagonally: right times invert plus forward, scaled by 10,
			// gives a speed of about 14.1. Within 8 units it only strafes, at 10.
			if ((player.position - myTransform.position).magnitude > 8)
				meToPlayer = (myTransform.right * invert + myTransform.forward) * 10;
			else
				meToPlayer = myTransform.right * invert * 10;
			// Keeps the body's vertical velocity so falling still applies.
			meToPlayer.y = myBody.velocity.y;
			myBody.velocity = meToPlayer;
			/*End movement mechanism*/
		}else{//this code will get called when the boss is dying
			GameObject.Find("Achievements").GetComponent<achievementData>().mommy = true;
			Instantiate(deadBody,myTransform.position,myTransform.rotation);
			daddy.enemies--;
			Destroy(gameObject);
		}
	}
}
