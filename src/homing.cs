using UnityEngine;

/// <summary>
/// Steers a rigidbody toward the player while keeping its speed fixed.
/// </summary>
public class homing : MonoBehaviour {

	public float homingNess = 10; //increase or decrese velocity adjustments
	private Transform myTransform; //self transform
	private Transform playerTransform; //player refrence
	private Rigidbody myBody; //self rigidbody
	private bool harp; //if the player has harp
	private float speed;

	// Use this for initialization
	void Start () 
	{
		myTransform = transform;
		myBody = rigidbody;
		playerTransform = GameObject.Find("Player").transform;

		if(GameObject.Find("Player").GetComponent<controls>().harp)
		{
			harp = true;
		}
		
		// The speed is set once from the launch velocity and multiplied by four, so a shot fired
		// at 5 travels at 20.
		speed = myBody.velocity.magnitude * 4;
	}
	
	// Update is called once per frame
	void Update () 
	{
		//get new vec3 to player
		Vector3 meToPlayer = playerTransform.position - myTransform.position;

		//lerp to player using vec3 to player
		if(!harp)
			myBody.velocity = Vector3.Lerp(myBody.velocity, meToPlayer, Time.deltaTime * homingNess);
		else
			myBody.velocity = Vector3.Lerp(myBody.velocity, meToPlayer, Time.deltaTime * homingNess * .33f);

		// Renormalized each frame so steering changes only direction.
		myBody.velocity = myBody.velocity.normalized * speed;
	}
}
