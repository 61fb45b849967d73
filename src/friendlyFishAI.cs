/*
 * With no target, scans a 12-unit sphere centred 4 units ahead and keeps the last Character-tagged
 * collider it finds. Once it has a target, it steers toward it; renormalising the blended velocity
 * holds its speed at 20.
 */
using UnityEngine;

public class friendlyFishAI : MonoBehaviour {
	
	Rigidbody myBody;
	Transform myTransform;
	
	Transform target;
	
	Collider[] objects;
	

	void Start () {
		myTransform = transform;
		myBody = rigidbody;
	}
	
	void Update () {
		if(target){
			Vector3 meToTarg = target.position - myTransform.position;
			myBody.velocity =  Vector3.Lerp(myBody.velocity, meToTarg, Time.deltaTime *20);
			myBody.velocity = myBody.velocity.normalized * 20;
		}
		else{
			objects = Physics.OverlapSphere(myTransform.position + myTransform.forward*4, 12);
			for(int i=0; i < objects.Length; i++)
            {
				if(objects[i].tag=="Character"){
					target = objects[i].transform;
				}
			}
		}
	}
	
}
