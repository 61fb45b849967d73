using UnityEngine;

/// <summary>
/// Ground enemy that roams at speed 20 in random flat directions.
/// </summary>
public class warHeadAI : MonoBehaviour
{
	public roomData daddy;
	public GameObject deadBody;

	private float changeDirection;
	private Vector3 randomDir;
	private Rigidbody myBody;
	private health myHealth;
	
	private Transform myTransform;
	
	// Use this for initialization
	void Start ()
	{
		myHealth=GetComponent<health>();
		myBody=rigidbody;
		myTransform=transform;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(myHealth.currentHealth>0)
		{
		   animation.Play("Warhead_move");
		   changeDirection-=Time.deltaTime;
			if(changeDirection<=0)
			{
			// y is 0, so movement stays horizontal.
			randomDir = new Vector3(Random.Range(-10f,10f),0,Random.Range(-10f,10f));
			randomDir=randomDir.normalized*20; 
			changeDirection=Random.Range(1.0f,2.0f);
			}
			// Casts from 4 units up and looks 6 units ahead to avoid walls.
			if(Physics.Raycast(myTransform.position+new Vector3(0,4,0),randomDir.normalized,6))
			{
				changeDirection=0;
			}
			// Faces its last velocity, not the new direction; at rest it keeps its facing.
			if(myBody.velocity.normalized!=Vector3.zero)
			{
				myTransform.rotation=Quaternion.Lerp(myTransform.rotation,Quaternion.LookRotation(myBody.velocity.normalized),Time.deltaTime*15.0f);
			}
			myBody.velocity=randomDir;
		}
		else
		{
		Instantiate(deadBody, myTransform.position, myTransform.rotation);
		daddy.enemies--;
		Destroy(gameObject);
		}
	}
}
