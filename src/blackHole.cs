/*
 * Stops once a raycast along its velocity meets a layamask surface within speed/25, then grows
 * while growTime is positive, shrinks, and is destroyed when tiny. While stopped it pulls the root
 * of each overlapping object that has spawnObjectsOnDeath toward itself at 5 units per second,
 * shrinks it, and sets its health to zero once its scale is tiny.
 */
using UnityEngine;

public class blackHole : MonoBehaviour {
		Transform myTransform;
		Rigidbody myBody;
	
		float growTime = 0.5f;
		RaycastHit hitInfo;
		Collider[] objects;
		public LayerMask layamask;
		
		bool stopped;
	void Start () {
		myTransform = transform;
		myBody = rigidbody;
	}
	
	void Update () {
		Physics.Raycast (myTransform.position, myBody.velocity.normalized, out hitInfo, myBody.velocity.magnitude, layamask);
	if(hitInfo.collider){	if(hitInfo.distance<=myBody.velocity.magnitude/25){
			stopped = true;
		}
	}
	if(stopped){
		growTime-=Time.deltaTime;
		if(growTime>0){
		myTransform.localScale += Vector3.one*25*Time.deltaTime;
		myBody.velocity = Vector3.zero;
		}
		// growTime starts at 0.5, so shrinking overlaps growing until growTime passes zero.
		if(growTime<1){
		myTransform.localScale -= Vector3.one*10*Time.deltaTime;
			if(myTransform.localScale.magnitude<0.1f){
			Destroy (gameObject);
			}
		}
					objects = Physics.OverlapSphere (myTransform.position, 6.5f);
		            for(int i=0; i < objects.Length; i++)
		            {
						Transform victim = objects[i].transform.root;
						if(victim.gameObject.GetComponent<spawnObjectsOnDeath>()){
							if(victim.localScale.magnitude>0.1f){
							victim.localScale = Vector3.Lerp(victim.localScale, Vector3.zero, Time.deltaTime*3);
							}
							else{victim.GetComponent<health>().currentHealth = 0;}
						victim.position -= (victim.position - myTransform.position).normalized * Time.deltaTime * 5;
						}
		            }
		}
	}
}
