/*
 * Stops a projectile from rising by zeroing upward velocity, and grows its scale toward 10 per
 * axis while the scale's length stays under 100.
 */
using UnityEngine;

public class shellAI : MonoBehaviour {
	
private Rigidbody myBody;
private Transform myTransform;

	// Use this for initialization
	void Start () {
		
		myBody=rigidbody;
		myTransform=transform;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(myBody)
		{
			if(myBody.velocity.y>0)
			{
				myBody.velocity=new Vector3(myBody.velocity.x,0,myBody.velocity.z);
			}
			if(myTransform.localScale.magnitude<100)
			myTransform.localScale=Vector3.Lerp(myTransform.localScale,new Vector3(10,10,10),Time.deltaTime*2.0f);
		}
	}
}
