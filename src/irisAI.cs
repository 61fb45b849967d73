using UnityEngine;

/// <summary>
/// Flying enemy that drifts randomly and fires shotgun bursts from each origin. A full-size one
/// splits into two small ones on death; split copies also home toward the player.
/// </summary>
public class irisAI : MonoBehaviour {

	public GameObject deadBody, smallBody; //deadbody for clean up & dissapation
	public roomData daddy; //class for cleaning up enemies in room
	private health myHealth; //refrence class for health poitn
	private Transform myTransform; //self transform
	private Rigidbody myBody; //my body ai refrence
	private Transform playerTransform; //player transform
	private Animation wings; //wing refrence
	private Vector3 randomDir; //vector for movement
	private float changeDirection; //timer for swtich up directions via random num
	private float fireRate; //for shotgun timing
	
	//for shotgun
	public GameObject bullet;
	public Transform[] bulletOrigins;
	private int numShots; //current shot count in shotgun
	private Vector3 meToPlayer; //direction to player
	public bool split; //if create new of me [spltting on death]


	//for new spawns on death
	private bool spawningSpiders;
	public GameObject me; //used for creating new childen of me on death

	
	// Use this for initialization
	void Start () 
	{
		myHealth = GetComponent<health>();
		myTransform = transform;
		myBody = rigidbody;
		playerTransform = GameObject.Find("Player").transform;
		wings = myTransform.FindChild("iris_flight").gameObject.animation;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(myHealth.currentHealth > 0)
		{
			meToPlayer = playerTransform.position - myTransform.position;
			fireRate -= Time.deltaTime;
			myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(new Vector3(meToPlayer.x, meToPlayer.y, meToPlayer.z)), Time.deltaTime * 5);
			wings.CrossFade("Iris_flight");
			changeDirection -= Time.deltaTime;
			// A new heading every 1 to 2 seconds, always 5 units per second.
			if(changeDirection <= 0)
			{
				randomDir = new Vector3(Random.Range(-10,10), Random.Range(-10,10), Random.Range(-10,10));
				randomDir = randomDir.normalized * 5;
				changeDirection = Random.Range(1f, 2f);
			}
			// Uses last frame's velocity; an obstacle within 6 units forces a new heading next
			// frame.
			if(Physics.Raycast(myTransform.position, myBody.velocity.normalized, 6))
			{
				changeDirection = 0;
			}
			myBody.velocity = randomDir;
			
			//if split
			if(split)
				myBody.velocity += (playerTransform.position - myTransform.position).normalized * 5;
			
			//shotgun
			if(fireRate < 0)
			{
				// Fires one origin per 0.1 s, counting down from the last index to 0, then pauses
				// 2 seconds.
				if(numShots >= 0)
				{
					// numShots starts at 0, so the first burst fires only origin 0.
					GameObject newBullet = Instantiate(bullet, bulletOrigins[numShots].position, Quaternion.identity) as GameObject;
					newBullet.rigidbody.velocity = (playerTransform.position - newBullet.transform.position).normalized * 25;
					fireRate = 0.1f;
					numShots--;
					// Split copies skip every other origin, halving the burst.
					if(split)
						numShots--;
				}
				else
				{
					// Integer range, so the pause is always exactly 2 seconds.
					fireRate = Random.Range(2, 3);
					numShots = bulletOrigins.Length - 1;
				}
			}
		}
		else
		{
			if(!split)
			{
				// Two children appear 2 units to either side; each raises the room count so the
				// room stays open until both die.
				GameObject tempIris = Instantiate(me, myTransform.position + myTransform.right * 2, myTransform.rotation) as GameObject;
				tempIris.GetComponent<irisAI>().split = true;
				tempIris.GetComponent<health>().currentHealth = 50;
				tempIris.GetComponent<irisAI>().daddy = daddy;
				tempIris.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
				daddy.enemies++;
				GameObject tempIris2 = Instantiate(me, myTransform.position - myTransform.right * 2, myTransform.rotation) as GameObject;
				tempIris2.GetComponent<irisAI>().split = true;
				tempIris2.GetComponent<health>().currentHealth = 50;
				tempIris2.GetComponent<irisAI>().daddy = daddy;
				tempIris2.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
				daddy.enemies++;
				// Marked before the destroy, so this body never splits twice.
				split = true;
				Instantiate(deadBody, myTransform.position, myTransform.rotation);
			}
			else
				Instantiate(smallBody, myTransform.position, myTransform.rotation);
			// Runs for both sizes, offsetting the +2 from splitting.
			daddy.enemies--;
			GameObject.Find("Achievements").GetComponent<achievementData>().iris = true;
			Destroy(gameObject);
		}
	}
}
