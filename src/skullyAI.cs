/*
 * Runs a flying boss with two modes. Normally it wanders randomly, aims its eyes at the player and
 * fires bullet bursts from alternating eyeholes. Each finished burst counts down nextSpawn. When
 * nextSpawn reaches zero, the jaw animation plays forward and the boss hovers, releasing spiders
 * from its mouth. It then plays the jaw animation backward and resumes wandering. On death it sets
 * an achievement, leaves deadBody and lowers the room's enemy count.
 */
using UnityEngine;

public class skullyAI : MonoBehaviour {
	public GameObject deadBody;
	public Transform[] eyes;
	public roomData daddy;
	private int nextSpawn;
	
	private health myHealth;
	private Transform myTransform;
	private Rigidbody myBody;
	private Transform playerTransform;
	private Animation jawDrop;
	
	private Vector3 randomDir;
	private float changeDirection;
	
	private float fireRate;
	public GameObject bullet;
	public GameObject spider;
	public Transform[] eyeholes;

	public Transform mouth;
	private int currentEye;
	private int numShots;
	
	private Vector3 meToPlayer;
	
	private bool spawningSpiders;
	
		
	// Use this for initialization
	void Start ()
	{
	myHealth=GetComponent<health>();
	myTransform=transform;
	myBody=rigidbody;
	playerTransform=GameObject.Find("Player").transform;
	jawDrop=myTransform.FindChild("Skullito").gameObject.animation;
	
	
	
	
	}
	
	// Update is called once per frame
	void Update ()
	{	
	if(myHealth.currentHealth>0)
		{
		meToPlayer = playerTransform.position-myTransform.position;
		fireRate-=Time.deltaTime;
		myTransform.rotation=Quaternion.Lerp(myTransform.rotation,Quaternion.LookRotation(new Vector3(meToPlayer.x,meToPlayer.y,meToPlayer.z)),Time.deltaTime);
		if(spawningSpiders==true)
		{
			myBody.velocity=Vector3.zero;
			if(fireRate<0)
			{
				if(numShots>0)
				{

					//instantiate spider
					GameObject spiderHolder=Instantiate(spider,mouth.position+new Vector3(Random.Range(-1,1),Random.Range(-1,1),Random.Range(-1,1)),Quaternion.LookRotation(mouth.forward)) as GameObject;
					// Each spider is added to the room's enemy count and given the same roomData,
					// so the room counts it as a living enemy.
					daddy.enemies++;
					spiderHolder.GetComponent<recluseAi>().daddy=daddy;
					fireRate=Random.Range(0.1f,0.25f);
					numShots--;
				}
				else
				{
					//switch back to normal and do a shoot
					nextSpawn--;
					spawningSpiders=false;
					jawDrop["Skullito"].speed=-1;
					jawDrop.CrossFade("Skullito");
					
					// Integer Random.Range excludes the top value, so the pause is 2 seconds and
					// the next burst has 4 to 7 shots.
					fireRate=Random.Range(2,3);
					numShots=Random.Range(4,8);
				}
			}
			
		}
		else
		{
		changeDirection-=Time.deltaTime;
		if(changeDirection<=0)
		{
		randomDir = new Vector3(Random.Range(-10,10),Random.Range(-10,10),Random.Range(-10,10));
		randomDir=randomDir.normalized*10; 
		changeDirection=Random.Range(1.0f,2.0f);
		}
		
		
		if(Physics.Raycast(myTransform.position,randomDir.normalized,4))
		{
			changeDirection=0;
		}
		eyes[0].forward=playerTransform.position-eyes[0].position;
		eyes[1].forward=playerTransform.position-eyes[1].position;
		myBody.velocity=randomDir;
		
		if(fireRate<0)
		{
			if(numShots>0)
			{
				GameObject bulletHolder=Instantiate(bullet,eyeholes[currentEye].position,Quaternion.identity) as GameObject;
				bulletHolder.rigidbody.velocity=(playerTransform.position-bulletHolder.transform.position).normalized*35.0f;
				// Alternates between eyeholes 0 and 1.
				currentEye++;
				if(currentEye>1)
				{
				currentEye=0;
				}
			fireRate=0.15f;
			numShots--;
			}
			else
			{
				// nextSpawn starts at 0, so spiders come right after the first burst. Later it is
				// reset to 3..5, and the extra decrement when spawning ends leaves 2 to 4 bursts
				// between spider phases.
				nextSpawn--;
				if(nextSpawn<=0)
				{
				spawningSpiders=true;
				fireRate=Random.Range(0.5f,1.0f);
				numShots=Random.Range(4,8);
				jawDrop["Skullito"].speed=1;
				jawDrop.CrossFade("Skullito");
				nextSpawn=Random.Range(3,6);
				}
				else
				{
					fireRate=Random.Range(2,3);
					numShots=Random.Range(4,8);
				}
			}
		}
		}
		}
		else
		{
		GameObject.Find("Achievements").GetComponent<achievementData>().skullito=true;
		Instantiate(deadBody,myTransform.position,myTransform.rotation);
		daddy.enemies--;
		Destroy(gameObject);
		}
		
		}
}
