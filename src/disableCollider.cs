/*
 * Turns this trigger into a pit. When the player enters, their blackHole flag and an achievement
 * are set and a five-second countdown starts. When it ends, the floor generator's level drops by
 * two and the next level is generated, and the player is moved to a fixed start point. The boss
 * health bar is zeroed, the elevator is synced and this object's parent is destroyed. Other
 * non-character, non-pickup colliders that enter have their collider disabled.
 */
using UnityEngine;

public class disableCollider : MonoBehaviour {
	
	private float timer;
	private bool falling;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(falling)
		{
			timer -= Time.deltaTime;
			
			if(GameObject.Find("ghost(Clone)"))
				Destroy(GameObject.Find ("ghost(Clone)"));
			
			if(timer < 0.0f)
			{
				GameObject.Find ("Spawn Room(Clone)").GetComponent<floorGenerator>().level -= 2;
				GameObject.Find ("Spawn Room(Clone)").GetComponent<floorGenerator>().generateNextLevel(true);
				 
				GameObject.Find ("Player").transform.position = new Vector3(0.0f, 2.0f, -2.5f);
				
				GameObject.Find ("Player").GetComponent<controls>().blackHole = false;
				GameObject.Find ("Player").GetComponent<CharacterController>().enabled = true;
				
				GameObject.Find ("Boss Health").GetComponent<bossHealth>().currentHealth = 0.0f;
				GameObject.Find ("Boss Health").GetComponent<bossHealth>().maxHealth = 0.0f;
				
				// Level is read again after generateNextLevel has run, so the elevator gets
				// whatever value that call leaves.
				GameObject.Find ("Spawn Elevator").GetComponent<elevatorScript>().setlevel(GameObject.Find ("Spawn Room(Clone)").GetComponent<floorGenerator>().level);
				
				Destroy(transform.parent.gameObject);
			}
		}
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(!falling)
		{
			if(other.gameObject.name == "Player" || other.gameObject.tag != "Character")
			{
				if(other.gameObject.tag != "Pickup")
				{
					if(other.gameObject.name == "Player")
					{
						other.gameObject.GetComponent<controls>().blackHole = true;
						
						falling = true;
						GameObject.Find ("Achievements").GetComponent<achievementData>().unsureFooting = true;
						timer = 5.0f;
					}
					
					if(other.gameObject.name != "SICKLE" && other.gameObject.tag != "Pickup")
						other.enabled = false;
				}
			}
			if(other.gameObject.name == "Fall Trigger"){
				Destroy(other.gameObject.transform.parent.parent.gameObject);
			}
		}
	}
}
