/*
 * Runs a flying enemy that hurts the player on contact within 3 units. Every third of a second it
 * darts along a new heading that mixes a random direction with the direction to the player. On
 * death it leaves deadBody and lowers the room's enemy count.
 */
using UnityEngine;

public class skortchAI : MonoBehaviour {
	public GameObject deadBody;
	public roomData daddy;
	
	private health myHealth;
	
	private Transform myTransform;
	private Rigidbody myBody;
	private Transform playerTransform;
	
	private Vector3 randomDir;
	private float changeDirection;
	
	private float fireRate;
	public GameObject straight;

	public Transform[] bulletOrigins;
	private int numShots;
	
	private Vector3 meToPlayer;

	private float chargeTime;
	private float attackNow;

	// Use this for initialization
	void Start () {
	myHealth=GetComponent<health>();
	myTransform=transform;
	myBody=rigidbody;
	playerTransform=GameObject.Find("Player").transform;
	
	
	
	
	}
	
	// Update is called once per frame
	void Update ()
	{	if(myHealth.currentHealth>0)
		{
		meToPlayer=playerTransform.position-myTransform.position;
		if(meToPlayer.magnitude<3)
		{
			playerTransform.GetComponent<healthMessenger>().takeDamage(1,0,false,false);
		}
		fireRate-=Time.deltaTime;
		myTransform.rotation=Quaternion.Lerp(myTransform.rotation,Quaternion.LookRotation(randomDir.normalized),Time.deltaTime*10.0f);
		
			changeDirection-=Time.deltaTime;
			attackNow-=Time.deltaTime;
			chargeTime-=Time.deltaTime;
			if(changeDirection<0)
			{
			randomDir = new Vector3(Random.Range(-10,10),Random.Range(-10,10),Random.Range(-10,10));
			// The random part has length 4 and the player part length 8, so speed ranges from 4 to
			// 12 and the heading always leans toward the player.
			randomDir=randomDir.normalized*4.0f;
			randomDir+=meToPlayer.normalized*8.0f;
			changeDirection=0.33f;
			}
			if(attackNow<0)
			{
				chargeTime=1.25f;
				attackNow=3.0f;
			}
			
			// A hit within 6 units along the current motion forces a new heading on the next
			// frame.
			if(Physics.Raycast(myTransform.position,myBody.velocity.normalized,6))
			{
				
				changeDirection=0;
			}
			myBody.velocity=randomDir;
		
				
		}	
		else
		{
		Instantiate(deadBody,myTransform.position,myTransform.rotation);
		daddy.enemies--;
		Destroy(gameObject);
		}
	
	}
}
