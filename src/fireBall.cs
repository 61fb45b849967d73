using UnityEngine;

/// <summary>
/// Projectile that reveals its numbered child flames one at a time, launches at the player, then
/// keeps recycling 20 trail particles around itself.
/// </summary>
public class fireBall : MonoBehaviour {
	
	public GameObject emission; //the particle ball prefab
	public float emmisionRate; //time between spawns
	public float emmisionPower, randomPos; //initial spawn random velocity/position factor
	
	private float timer; //spawn rate
	private Transform myTransform, player; //transform refrence
	public bool spawned; //if the flame had fully spawned
	private int currentParticle; //the index of the currently spawning flame
	private GameObject[] particles; //array of flame particles
	private int currentSpawn = 1; //current index spawning in new particle

	// Use this for initialization
	void Start () 
	{
		myTransform = transform;
		timer = 0.1f;
		player = GameObject.Find("Player").transform;
		particles = new GameObject[20];

		//insatntiate spawn particles
		for(int i = 0; i < 20; i++)
		{
			// Parked at y -100 until the recycle loop moves them; each keeps its random start
			// velocity.
			particles[i] = Instantiate(emission, new Vector3(0, -100, 0), Quaternion.identity) as GameObject;
			particles[i].transform.parent = myTransform;
			particles[i].rigidbody.velocity = new Vector3(Random.Range(-emmisionPower, emmisionPower), Random.Range(-emmisionPower, emmisionPower), Random.Range(-emmisionPower, emmisionPower));
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		timer -= Time.deltaTime;
		
		if(timer < 0)
		{
			//start spawning new particles - delay their spawn - wait till all are spawned
			if(!spawned)
			{
				// Children must be named "1" upward; a missing name throws. An already active
				// child ends the reveal early and launches.
				if(!myTransform.FindChild(currentSpawn.ToString()).gameObject.activeSelf)
				{
					myTransform.FindChild(currentSpawn.ToString()).gameObject.SetActive(true);
					currentSpawn++;
					timer = 0.01f; //spawn new object every 1/100th sec
					// Launch happens after child 39 turns on, 0.01 s per child.
					if(currentSpawn > 39)
					{
						spawned = true; //if full spawn - boolean
						//vel hit player
						rigidbody.velocity = (player.position - myTransform.position).normalized * Random.Range(15,20);
						// Detached so the parent no longer carries it.
						myTransform.parent = null; //set origin free to fly
						timer = 0; //reset timer
					}
				}
				else //force spawn - just in case
				{
					spawned = true;
					rigidbody.velocity = (player.position - myTransform.position).normalized * Random.Range(15,20);
					myTransform.parent = null;
					timer = 0;
				}
			}
			else
			{
				//move the next particle to the flame
				particles[currentParticle].transform.position = myTransform.position + new Vector3(Random.Range(-randomPos, randomPos), Random.Range(-randomPos, randomPos), Random.Range(-randomPos, randomPos));
				currentParticle++;
				// Wraps round, so the oldest particle is always the one moved.
				if(currentParticle >= particles.Length)
					currentParticle = 0;
				timer = emmisionRate;
			}
		}
	}
}
