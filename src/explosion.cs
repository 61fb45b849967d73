/*
 * On spawn, damages each collider with a healthMessenger within range and pushes each rigidbody
 * there away. Damage and poison set by the spawner right after Instantiate take effect, because
 * Start runs later.
 */
using UnityEngine;

public class explosion : MonoBehaviour {
	public float damage = 10;
	public float range = 6;
	public GameObject blood;
	public float poison;
	
	void Start () {
		Collider[] objects = Physics.OverlapSphere (transform.position, range);
            for(int i=0; i < objects.Length; i++)
            {
				if(objects[i].GetComponent<healthMessenger>()){
				if(objects[i].tag!="Player"){
				objects[i].GetComponent<healthMessenger>().takeDamage(damage, poison, true, false);
				}
				else{
				// Colliders tagged Player instead take a flat 1 damage with no poison.
				objects[i].GetComponent<healthMessenger>().takeDamage(1, 0, true, false);
				}
				}
				if(objects[i].GetComponent<Rigidbody>()){
					objects[i].GetComponent<Rigidbody>().AddExplosionForce (10, transform.position, range);
				}
            }
	}
	
	void Update () {
	
	}
}
