using UnityEngine;

/// <summary>
/// Flyer alternating 2 s of zigzag and 2 s of hovering, with one fireball burst per hover.
/// </summary>
public class lecterAI : MonoBehaviour {

	public Vector3 test;
	private float fireRate = 2; //spawn rate
	private Rigidbody myBody; //self body refrence
	private Transform myTransform; //self transfom
	private health myHealth; //self health refrence
	private Transform playerTransform; //player tansform
	public GameObject deadBody; //for cleanup
	public roomData daddy; //for cleanup		
	
	private float changeDirection; //zigzag move timer
	private Vector3 randomDir; //zigzag direction
	
	//fireballs vars
	private bool spawningFireballs;
	private bool spawnedFireballs;
	public Animation anim; //firewang
	public Transform[] fireballs; //mica sets of origins
	public GameObject fireBall; //instant firewall mouth dragon

	//special
	public bool champion; //if to attack player
	
	// Use this for initialization
	void Start () 
	{
		myBody = rigidbody;
		myTransform = transform;
		myHealth = GetComponent<health>();
		playerTransform = GameObject.Find("Player").transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(myHealth.currentHealth > 0)
		{
			//keep animation going
			anim.Play("Mothra");

			//countdown to spawn next firewall
			fireRate -= Time.deltaTime;

			//spawn or stop
			if(fireRate < 0)
			{
				if(!spawningFireballs)
				{
					spawningFireballs = true;
					spawnedFireballs = false;
					fireRate = 2;
				}
				else
				{
					spawningFireballs = false;
					fireRate = 2;
				}
			}

			//cloaks along with animation - spawns multi firewalls
			if(spawningFireballs)
			{
				Vector3 meToPlayer = playerTransform.position - myTransform.position;
				// Faces the player tilted 75 degrees about its right axis, so the origins' up axes
				// point toward the player.
				myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(new Vector3(meToPlayer.x, meToPlayer.y, meToPlayer.z)) * Quaternion.AngleAxis(-75, Vector3.right), Time.deltaTime * 5);
				//spawn eww burst
				if(fireRate < 1 && !spawnedFireballs)
				{
					for(int i = 0; i < fireballs.Length; i++)
					{
						GameObject ball = Instantiate(fireBall, fireballs[i].position, Quaternion.identity) as GameObject;
						ball.rigidbody.velocity = fireballs[i].up * Random.Range(4, 6);
					}
					spawnedFireballs = true;
				}

				//stop moving
				myBody.velocity = Vector3.zero;
			}
			else //move in zigzag fashion
			{
				//rayt towards movement direction
				myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(myBody.velocity.normalized), Time.deltaTime * 5);
				changeDirection -= Time.deltaTime; //zigzag timer
				
				if(changeDirection <= 0)
				{
					randomDir = new Vector3(Random.Range(-10,10), Random.Range(-10,10), Random.Range(-10,10));
					randomDir = randomDir.normalized * 5;
					changeDirection = Random.Range(0.5f, 1.5f);

					//if champion attack player direction
					if(champion)
						randomDir += (playerTransform.position - myTransform.position);
				}
				if(Physics.Raycast(myTransform.position + randomDir.normalized, randomDir.normalized, 1))
				{
					changeDirection = 0;
				}
				myBody.velocity = randomDir;
			}
		}
		else
		{
			Instantiate(deadBody, myTransform.position, myTransform.rotation);
			daddy.enemies--;
			Destroy(gameObject);
		}
	}
}
