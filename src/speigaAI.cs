/*
 * Runs a stationary boss that spawns its eggs on start and gives its roomData to every
 * spiderSpawner in the scene. It stays passive until the room holds fewer than 5 enemies or its
 * health drops below 1000. After that it stays angry, turning toward the player and spitting venom
 * volleys from its fangs. On death it sets an achievement, leaves deadBody and lowers the enemy
 * count.
 */
using UnityEngine;

public class speigaAI : MonoBehaviour {
public roomData daddy;
public GameObject deadBody;
private health myHealth;
private Animation myAnimation;
private Transform myTransform;
private Transform player;
public GameObject eggs;
private bool pissed;
private float nextVenom;
private float venomFire;
private int numShots;
public GameObject venomShot;
public Transform fangs;

	// Use this for initialization
	void Start () {
		myHealth=GetComponent<health>();
		myAnimation=animation;
		player=GameObject.Find("Player").transform;
		myTransform=transform;
		
		Instantiate(eggs,myTransform.position,myTransform.rotation);
		spiderSpawner[] spiders=FindObjectsOfType(typeof(spiderSpawner)) as spiderSpawner[];
		foreach(spiderSpawner currentSpider in spiders)
			{
			currentSpider.daddy=daddy;
			}
		
	}
	
	// Update is called once per frame
	void Update () {
		if(myHealth.currentHealth>0)
		{
		
		if(daddy.enemies<5||myHealth.currentHealth<1000||pissed)
		{
		pissed=true;
		Vector3 meToPlayer=(player.transform.position-myTransform.position).normalized;
		myTransform.rotation=Quaternion.Lerp(myTransform.rotation,Quaternion.LookRotation(new Vector3(meToPlayer.x,0,meToPlayer.z)),Time.deltaTime*2.5f);
		nextVenom-=Time.deltaTime;
		if(nextVenom<0)
		{
			//attack animation
			myAnimation.CrossFade("Spiega_spit");
			venomFire-=Time.deltaTime;
			// numShots starts at 0, so the first attack only arms a volley: 4 shots, 0.35 seconds
			// apart, with a 0.7 second lead-in.
			if(venomFire<0&&numShots>0)
			{
				//spawn venom
				GameObject blob=Instantiate(venomShot,fangs.position,Quaternion.identity) as GameObject;
				blob.rigidbody.velocity=fangs.forward*4;
				numShots--;
				venomFire=0.35f;
				// With one shot left, the spit animation replays backward at double speed.
				if(numShots==1)
				{
				myAnimation["Spiega_spit"].speed=-2;
				myAnimation.Play("Spiega_spit");
				}
				
			}
			else if(numShots<=0)
			{
			//end attack
			nextVenom=Random.Range(2,3);
			// Integer Random.Range(2,3) gives 2, so volleys start 2 seconds apart.
			venomFire=0.7f;
			numShots=4;
			
			}
		}
		else 
		{
			if(!myAnimation.isPlaying)
			{
			//idle animation
			myAnimation["Spiega_spit"].speed=1;
			}
		}
		}
		}
		else
		{
		GameObject.Find("Achievements").GetComponent<achievementData>().speiga=true;
		Instantiate(deadBody,myTransform.position,myTransform.rotation);
		daddy.enemies--;
		Destroy(gameObject);
		}
	}
}
