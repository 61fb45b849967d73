using UnityEngine;

/// <summary>
/// Ground enemy that zigzags until it sees the player, then stops and places fire arrows.
/// </summary>
public class jimAi : MonoBehaviour {

	public float speed = 4;
	private float checkPlayer = 2.5f; //timer to check if player is behind a wall.
	private Transform playerTransform;
	private Rigidbody myBody;
	private Transform myTransform;
	private health myHealth;
	private float gravity;
	private RaycastHit hitInfo; //aoutput or view ray
	private int numArrows = 1; 
	private float wait = 0.75f; //fire rate for fire arrows
	private float changeDirection; //zigzag timer
	private Vector3 randomDir; //zigzag direction
	public GameObject deadBody; //dead body for cleaning up bodies
	public roomData daddy; //small cleanup class for enemies in room
	private bool spawningFireballs;
	public GameObject arrow; //firewall prefab
	
	// Use this for initialization
	void Start () 
	{
		playerTransform = GameObject.Find("Player").transform;
		myBody = rigidbody;
		myTransform = transform;
		myHealth = GetComponent<health>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(myHealth.currentHealth > 0)
		{
			//make vector to player
			Vector3 meToPlayer = playerTransform.position - myTransform.position;
			checkPlayer -= Time.deltaTime;
			changeDirection -= Time.deltaTime;

			//check if player is behind wall - start firewall spawn
			if(checkPlayer < 0)
			{
				checkPlayer = 1;

				// The return value is ignored and hitInfo keeps the last hit, so an old hit can
				// still count when this ray misses.
				Physics.Raycast(myTransform.position, meToPlayer, out hitInfo, 64);
				if(hitInfo.collider)
				{
					//if ray hits player
					if(hitInfo.collider.gameObject.tag == "Player")
					{
						spawningFireballs = true;
						// Once triggered, the next line-of-sight check waits 10 seconds.
						checkPlayer = 10;
					}
				}
			}

			//start spawning
			if(spawningFireballs)
			{
				//face player
				myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(new Vector3(meToPlayer.x, 0, meToPlayer.z)), Time.deltaTime * 15);
				spawnFireballs(); //this method controls spawning
				//trick movement
				gravity = myBody.velocity.y;
				// Horizontal motion is stopped but the vertical velocity is kept so it still
				// falls.
				myBody.velocity = Vector3.zero + new Vector3(0, gravity, 0);
			}
			else
			{
				//look to re-direct zigzag movement
				myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(randomDir), Time.deltaTime * 15);
				//movements
				gravity = myBody.velocity.y;
				myBody.velocity = (randomDir * speed) + new Vector3(0, gravity, 0);
			}
			//switch up direction timer
			if(changeDirection < 0)
			{
				randomDir = new Vector3(Random.Range(-1f, 1f), 0, Random.Range(-1f, 1f));
				randomDir.Normalize();
				changeDirection = Random.Range(0.5f, 1.5f);
			}
			//if ray hits wall
			if(Physics.Raycast(myTransform.position + myTransform.forward, myTransform.forward, 1))
			{
				changeDirection = 0;
			}
		}
		else
		{
			Instantiate(deadBody, myTransform.position, myTransform.rotation);
			GameObject.Find("Achievements").GetComponent<achievementData>().jims++;
			daddy.enemies--;
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// numArrows is set to 1 both at start and after each reset, so only the "last" case ever
	/// spawns.
	/// </summary>
	private void spawnFireballs()
	{
		//increment timer
		wait -= Time.deltaTime;
		
		//the next 3 switchs decide where each arrow is position to be spawned based on how many arrows remain, far left, left, and right respectively
		if(wait < 0)
		{
			switch(numArrows)
			{
				//first
				case 3:
					GameObject newArrow = Instantiate(arrow) as GameObject;
					newArrow.transform.parent = myTransform;
					newArrow.transform.localPosition = new Vector3(-0.7f, 0.75f, 0.25f);
					wait = 0.75f;
					break;
				//second
				case 2:
					newArrow = Instantiate(arrow) as GameObject;
					newArrow.transform.parent = myTransform;
					newArrow.transform.localPosition = new Vector3(0.3f, 1.5f, 0.25f);
					wait = 0.75f;
					break;
				//last
				case 1:
					newArrow = Instantiate(arrow) as GameObject;
					newArrow.transform.parent = myTransform;
					newArrow.transform.localPosition = new Vector3(0.3f, 0, 1f);
					wait = 0.75f;
					break;
			}
			//decrment current spawning arrow
			numArrows--;

			//closeout spawning on spawn int compplete
			if(numArrows <= 0 && wait < -1)
			{
				spawningFireballs = false;
				numArrows = 1;
				checkPlayer = 1;
				changeDirection = 0;
			}
		}
	}
}
