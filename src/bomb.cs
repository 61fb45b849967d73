/*
 * Counts down one second plus delay while brightening its light. It then spawns the explosion
 * prefab, passes it damage (doubled for powderKeg) and poison, and destroys itself. With bubbleGum
 * set, it sticks to the first eligible object it hits.
 */
using UnityEngine;

public class bomb : MonoBehaviour {
	public float damage = 10;
	public bool powderKeg;
	public bool bubbleGum;
	public float poison;
	
	private float timer = 1;
	private Light myLight;
	
	public GameObject explosion;
	public float delay;
	bool stuck;
	void Start () {
		myLight = light;
		timer+=delay;
	}
	
	void Update () {
		timer-=Time.deltaTime;
		myLight.intensity+=Time.deltaTime;
		myLight.range+=Time.deltaTime;
		if(timer<0){
			GameObject boom = Instantiate (explosion, transform.position, Quaternion.identity) as GameObject;
			if(boom.GetComponent<explosion>()){
			boom.GetComponent<explosion>().damage = damage;
				if(powderKeg){
				boom.GetComponent<explosion>().damage *=2;
				}
			boom.GetComponent<explosion>().poison = poison;
			}
			Destroy(gameObject);
			
		}
	}
	
	/// <summary>
	/// Sticking parents the bomb to the hit object and removes its rigidbody; objects tagged
	/// Player, objects on layer 10 and other bombs are skipped.
	/// </summary>
	void OnCollisionEnter (Collision collision) {
		if(bubbleGum){
			if(!stuck){
			if(collision.gameObject.tag!="Player"){
			if(collision.gameObject.layer!=10){
			if(!collision.gameObject.GetComponent<bomb>()){
				transform.parent = collision.transform;
				Destroy(rigidbody);
				stuck = true;
				}}}}
		}
	}
}
