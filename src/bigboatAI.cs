/*
 * Controls a stationary boss ship that only turns slowly toward the player on the horizontal
 * plane. At start it spawns the planes prefab and raises the room's enemy count to account for
 * them. At zero health it sets the battleship achievement, spawns the corpse and lowers the count.
 */
using UnityEngine;

public class bigboatAI : MonoBehaviour {
	public roomData daddy;
	public GameObject deadBody;
	Transform myTransform;
	Transform player;
	health myHealth;
	public GameObject planes;
	
	void Start () {
		player = GameObject.Find("Player").transform;
		myTransform = transform;
		myHealth = GetComponent<health>();
		//start the planes
		Instantiate(planes, myTransform.position, myTransform.rotation);
		// Raises the room total so the planes also count toward clearing the room.
		daddy.enemies += 7;
	}
	
	void Update ()
	{
		if (myHealth.currentHealth > 0)
		{
			//direction we want to go
			Vector3 meToPlayer = player.position - myTransform.position;
			meToPlayer.Normalize();
			
			
			//turn slowly towards the player
			myTransform.rotation = Quaternion.Lerp (myTransform.rotation, 
			                                        Quaternion.LookRotation(new Vector3(meToPlayer.x, 0, meToPlayer.z)), 
			                                        Time.deltaTime * 0.5f);
		}
		
		else
		{
			GameObject.Find("Achievements").GetComponent<achievementData>().battleship = true;
			Instantiate (deadBody, myTransform.position, myTransform.rotation);
			daddy.enemies -= 1;
			Destroy(gameObject);
		}
	}
}
