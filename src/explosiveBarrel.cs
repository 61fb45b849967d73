using UnityEngine;

public class explosiveBarrel : MonoBehaviour {

	public GameObject explosion;
	
	health myHealth;
	
	// Awake, so the child's fire is tuned before its Start builds the pool of lifetime particles.
	void Awake () {
		myHealth = GetComponent<health>();
		// Tunes the fire emitter on the child object, which must be named "Code and stuff".
		transform.FindChild("Code and stuff").GetComponent<fire>().lifetime = 10;
		transform.FindChild("Code and stuff").GetComponent<fire>().emissionRate = 0.025f;
	}
	
	// Update is called once per frame
	void Update () {
		// Health is polled every frame, and the barrel explodes once it reaches zero or below.
		if(myHealth.currentHealth <= 0){
			Instantiate(explosion,transform.position,transform.rotation);
			Destroy(gameObject);
		}
	}
}
