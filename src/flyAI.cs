using UnityEngine;

/// <summary>
/// Swarm fly that jitters around its local position and bursts on touching the player or a wall.
/// </summary>
public class flyAI : MonoBehaviour {

	//particle burst on death
	public GameObject bits;
	private Transform myTransform;
	private float timer;
	private Vector3 destination;
	
	void OnTriggerEnter (Collider other)
	{
		//attack player
		if(other.tag == "Player")
		{
			// Damage and burst happen together, then it is removed, so it hits only once.
			other.gameObject.GetComponent<healthMessenger>().takeDamage(1, 0, false, false);
			Instantiate(bits, myTransform.position, myTransform.rotation);
			Destroy(gameObject);
		}
		//burst on wall
		else if(other.tag == "Wall")
		{
			Instantiate(bits, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () 
	{

		//random flying pattern - allows more dodges
		timer -= Time.deltaTime;
		if(timer < 0)
		{
			// Retargets every 0.1 s to a point within 1 unit, giving the jitter.
			destination = myTransform.localPosition + Random.insideUnitSphere;
			timer = 0.1f;
		}
		myTransform.localPosition = Vector3.Lerp(myTransform.localPosition, destination, Time.deltaTime * 15);
	}
}
