/*
 * Launches the object in a random direction on start, then wanders with random velocities until
 * its health runs out, when deadBody replaces it.
 */
using UnityEngine;

public class jellyLight : MonoBehaviour {
public GameObject deadBody;
private float changeDirection;
private Vector3 randomDir;
private Rigidbody myBody;
private health myHealth;
private Transform myTransform;

/// <summary>
/// Limits every velocity axis to -5..5, both for the launch and for each new wander direction.
/// </summary>
float explodeyNess=5;

	// Use this for initialization
	void Start () {
		myHealth=GetComponent<health>();
		myBody=rigidbody;
		myTransform=transform;
		//explosion
		rigidbody.velocity=new Vector3(Random.Range(-explodeyNess,explodeyNess),Random.Range(-explodeyNess,explodeyNess),Random.Range(-explodeyNess,explodeyNess));
	}
	
	// Update is called once per frame
	void Update () {
		if(myHealth.currentHealth>0)
		{
		    changeDirection-=Time.deltaTime;
			if(changeDirection<=0)
			{
			randomDir = new Vector3(Random.Range(-explodeyNess,explodeyNess),Random.Range(-explodeyNess,explodeyNess),Random.Range(-explodeyNess,explodeyNess));
			changeDirection=Random.Range(1.0f,2.0f);
			}
			// The ray starts 2 units above the pivot and reaches 2 units along the planned
			// direction; a hit forces a new direction next frame.
			if(Physics.Raycast(myTransform.position+new Vector3(0,2,0),randomDir.normalized,2))
			{
				changeDirection=0;
			}
			myBody.velocity=randomDir;
		}
		else
		{
		Instantiate(deadBody, transform.position, transform.rotation);
		Destroy(gameObject);
		}
	}
}
