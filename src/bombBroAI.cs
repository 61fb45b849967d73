/*
 * Runs an enemy that loops a throw animation while facing the player. It holds a fake bomb that is
 * swapped for a real thrown bomb partway through each throw. At zero health it spawns the corpse
 * and lowers the room's enemy count.
 */
using UnityEngine;

public class bombBroAI : MonoBehaviour {
	public GameObject deadBody;
	public roomData daddy;
	public GameObject fakeBomb;
	public GameObject bomb;
	public Transform hands;
	string thro = "bb_throw";
	Transform myTransform;
	Transform player;
	health myHealth;
	GameObject myBomb;
	bool thrown;

	void Start () {
		animation[thro].speed = 20;
		animation.Play(thro);
		// The clip's speed is set to 0.25 after Play, so the throw plays at quarter speed.
		animation[thro].speed = 0.25f;
		myTransform = transform;
		player = GameObject.Find("Player").transform;
		myBomb = Instantiate(fakeBomb, hands.transform.position, hands.transform.rotation) as GameObject;
		myBomb.transform.parent = myTransform;
		thrown = false;
		myHealth = GetComponent<health>();
	}
	
	void Update ()
	{
		if (myHealth.currentHealth > 0)
		{
			//face player
			Vector3 meToPlayer = player.position - myTransform.position;
			myTransform.rotation = Quaternion.Lerp (myTransform.rotation, 
			                                        Quaternion.LookRotation(new Vector3(meToPlayer.x, 0, meToPlayer.z)), 
			                                        Time.deltaTime * 5);
		
		
			//throw bomb
			if (animation[thro].time > 0.75f && !thrown)
			{
				Destroy(myBomb);
				GameObject proj = Instantiate(bomb, hands.transform.position, hands.transform.rotation) as GameObject;
				// Throw speed scales with distance. At 10 units horizontally the bomb leaves at 8
				// per second, so farther targets get harder throws.
				proj.rigidbody.velocity = new Vector3(meToPlayer.x / 1.25f, 0, meToPlayer.z / 1.25f);
				thrown = true;
			}
		
			// When the clip ends, a fresh prop appears in the hands and the throw restarts.
			if (!animation.isPlaying)
			{
				myBomb = Instantiate(fakeBomb, hands.transform.position, hands.transform.rotation) as GameObject;
				myBomb.transform.parent = hands;
				
				animation.Play(thro);
				thrown = false;
			}
		}
		
		else
		{
			Instantiate(deadBody, myTransform.position, myTransform.rotation);
			daddy.enemies -= 1;
			Destroy(gameObject);
		}
	}
}
