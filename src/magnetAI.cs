/*
 * Each frame, pulls rigidbody pickups and guns within radius on the whatToGrab layers toward this
 * object at speed 25. Hearts are skipped while the player's capped health is full, and ammo while
 * superCharge is full without bottleOpener. With canobeans set, it also damages nearby characters
 * other than the Player.
 */
using UnityEngine;

public class magnetAI : MonoBehaviour {
	GameObject playerData;
	public float radius = 4.0f;
	public bool magnet;
	public bool canobeans;
	
	Transform myTransform;
	
	bool found;
	
	Collider[] objects;
	public LayerMask whatToGrab;
	
	
	void Start () {
		myTransform = transform;
	}
	
	void Update () {
		
		if(!found){
		// Searches for the Player by name each frame until it is found, then keeps that reference.
		playerData = GameObject.Find("Player");
		if(playerData){found = true;}
		}
		
		objects = Physics.OverlapSphere (myTransform.position, radius, whatToGrab);
           for(int i=0; i < objects.Length; i++)
           {
				if(objects[i].tag=="Pickup" || objects[i].tag=="Gun"){
					if(objects[i].gameObject.rigidbody){
						
						// Pickups are told apart by instance name, so only spawned Heart and Ammo
						// clones get these checks.
						if(objects[i].name=="Heart(Clone)"){
							if((playerData.GetComponent<health>().currentHealth < playerData.GetComponent<health>().maxHealth) || !playerData.GetComponent<health>().limitHealth){
							objects[i].gameObject.rigidbody.velocity = (myTransform.position - objects[i].transform.position).normalized * 25;
							} 
						}
						else if(objects[i].name=="Ammo(Clone)"){
							if((playerData.GetComponent<controls>().superCharge < playerData.GetComponent<controls>().maxSuperCharge) || playerData.GetComponent<controls>().bottleOpener){
							objects[i].gameObject.rigidbody.velocity = (myTransform.position - objects[i].transform.position).normalized * 25;
							}
						}
						else{
						objects[i].gameObject.rigidbody.velocity = (myTransform.position - objects[i].transform.position).normalized * 25;
						}
					}
					
				}
           
			}
			if(canobeans){
				objects = Physics.OverlapSphere (myTransform.position, 4);
	            for(int i=0; i < objects.Length; i++)
	            {
					if(objects[i].tag=="Character" && objects[i].name!="Player"){
						if(objects[i].GetComponent<healthMessenger>()){
						// Deals 10 damage per second, with poison 1 each frame, to characters
						// within 4 units on any layer.
						objects[i].GetComponent<healthMessenger>().takeDamage(10*Time.deltaTime,1,false,false);
						}
					}
				}
			}
	
	}
}
