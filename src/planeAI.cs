/*
 * Controls a plane that circles for a random 10–30 s and then homes straight at the player at
 * constant speed. After 60 s, or when its health runs out, it starts falling under gravity and
 * enables its arrow component. The falling flag makes the room's enemy count drop either there or
 * in OnDestroy, not both.
 */
using UnityEngine;

public class planeAI : MonoBehaviour {
	public GameObject deadBody;
	roomData daddy;
	Transform myTransform;
	Rigidbody myBody;
	public float radius;
	public float speed;
	health myHealth;
	float attackTime;
	Transform playa;
	Vector3 metoplaya;
	bool  falling;
	/// <summary>
	/// Seconds before the plane forces its own death.
	/// </summary>
	float lifespan = 60f;

	void Start () {
		myTransform = transform;
		myBody = rigidbody;
		myBody.velocity = myTransform.forward * speed;
		attackTime = Random.Range(10f, 30f);
		myHealth = GetComponent<health>();
		playa = GameObject.Find("Player").transform;
		// The room comes from the bigboatAI on the object named SS_Aurschwip(Clone).
		daddy = GameObject.Find("SS_Aurschwip(Clone)").GetComponent<bigboatAI>().daddy;
	}
	
	void Update ()
	{
		if (myHealth.currentHealth > 0)
		{
			//kill after 60 seconds
			lifespan -= Time.deltaTime;
			if (lifespan < 0)
			{
				// Zero health routes the next frame into the falling branch.
				myHealth.currentHealth = 0;
			}
			
			attackTime -= Time.deltaTime;
			//wait til we attack to fly in loops
			if (attackTime > 0)
			{
				// Turns radius degrees per second about a tilted axis. The line after keeps the
				// current speed while pointing velocity along the new forward, which makes the
				// loops.
				myTransform.rotation *= Quaternion.AngleAxis(Time.deltaTime * radius, new Vector3(-0.875f, 1, 0));
				myBody.velocity = myBody.velocity.magnitude * myTransform.forward;
			}
			
			//fly straight at the player
			else
			{
				metoplaya = playa.position - myTransform.position;
				myTransform.rotation = Quaternion.Lerp(myTransform.rotation,
				                                       Quaternion.LookRotation(metoplaya),
				                                       Time.deltaTime * 10);
				//fly at a constant speed
				myBody.velocity = myTransform.forward * 10;
			}
		}
		
		else if (!falling)
		{
			myBody.useGravity = true;
			GetComponent<arrow>().enabled = true;
			daddy.enemies -= 1;
			falling = true;
		}
	}
	
	void OnDestroy ()
	{
		if (!falling) {
			// A plane removed before falling still counts once toward clearing the room.
			daddy.enemies -= 1;
		}
	}
	
}
