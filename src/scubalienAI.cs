/*
 * Runs an enemy that chases the player, stops to throw a shell at the player, and, once it has
 * thrown at least once and has no living clones, jumps and spawns clonePrefab. A child finds its
 * parent by object name in Start and copies its roomData. Each child's death lowers the parent's
 * livingClones. On death it sets an achievement, leaves deadBody and lowers the room's enemy
 * count; a parent also deals each object in clones twice its health.
 */
using UnityEngine;

public class scubalienAI : MonoBehaviour {

public GameObject deadBody;
public roomData daddy;
private scubalienAI papa;
private Animator anim;
private Rigidbody myBody;
private Transform myTransform;
private Transform player;
public GameObject[] clones;
public int livingClones;
private health myHealth;
private int state;
private float timer;
public Transform hand;
public GameObject shell;
public bool child;
public GameObject clonePrefab;

//ai
//0: chase player
//1: clone
//2: throw

private float jumpTimer;
private float throwTimer;
private float spawnTimer;
private bool canClone;

	// Use this for initialization
	void Start () {
		anim=GetComponent<Animator>();
		clones=new GameObject[6];
		myTransform=transform;
		player=GameObject.Find("Player").transform;
		myBody=rigidbody;
		timer=Random.Range(1.0f,2.0f);
		// -200 marks a timer as idle: the state branches act only when a timer lies between -100
		// and 0, so each jump, spawn or throw fires once after being armed.
		jumpTimer=-200.0f;
		throwTimer=-200.0f;
		spawnTimer=-200.0f;
		myHealth=GetComponent<health>();
	if(child==true)
	{
		papa=GameObject.Find("Scubalien(Clone)").GetComponent<scubalienAI>();
		daddy=papa.daddy;
	}
}

	// Update is called once per frame
	void Update ()
	{
	
		if(myHealth.currentHealth>0)
		{
			//no clones, let's make some
			timer-=Time.deltaTime;
			// The action is chosen only when timer runs out; while it is positive the state is
			// forced back to 0, the chase.
			if(timer<0)
			{
				if(livingClones<=0&&state==0&&canClone&&child==false)
				{	
					state=1;
					jumpTimer=1.3f;
					spawnTimer=2.4f;
				}
				else if(state==0)
				{
					state=2;
					throwTimer=0.8f;
				}
			}
			else
			{
				state=0;
			}
		
			Vector3 horizontal=player.position-myTransform.position;
			horizontal.y=0;
			horizontal.Normalize();
			myTransform.rotation=Quaternion.Lerp(myTransform.rotation,Quaternion.LookRotation(horizontal),Time.deltaTime*5.0f);
			if(state==0)
			{
				// Chase speed is 7 units per second on the ground plane; vertical velocity is kept
				// so gravity and the clone jump still apply.
				horizontal*=7.0f;
				horizontal.y=myBody.velocity.y;
				myBody.velocity=horizontal;
			}
			else if(state==1)
			{
				myBody.velocity=new Vector3(0,myBody.velocity.y,0);
				jumpTimer-=Time.deltaTime;
				if(jumpTimer<0&&jumpTimer>-100)
				{
					myBody.velocity=Vector3.up*5.0f;
					jumpTimer=-200.0f;
				}
				spawnTimer-=Time.deltaTime;
				if(spawnTimer<0&&spawnTimer>-100)
				{
					Instantiate(clonePrefab,myTransform.position,myTransform.rotation);
					livingClones=6;
					spawnTimer=-200.0f;
					timer=Random.Range(1.0f,2.0f);
				}
			}
			else if(state==2)
			{
				myBody.velocity=new Vector3(0,myBody.velocity.y,0);
				throwTimer-=Time.deltaTime;
				if(throwTimer<0&&throwTimer>-100.0f)
				{
					GameObject shellHolder=Instantiate(shell,hand.position,Quaternion.identity) as GameObject;
					shellHolder.rigidbody.velocity=(player.position-hand.position).normalized*20;
					throwTimer=-200.0f;
					canClone=true;
					timer=Random.Range(1.0f,2.0f);
				}
			}
		anim.SetInteger("State",state);
		}
		else
		{
			GameObject.Find("Achievements").GetComponent<achievementData>().scubalien=true;
			Instantiate(deadBody,myTransform.position,myTransform.rotation);
			daddy.enemies--;
			if(!child)
			{
				for(int i=0;i<6;i++)
				{
					if(clones[i]&&clones[i].GetComponent<healthMessenger>())
					{clones[i].GetComponent<healthMessenger>().takeDamage(clones[i].GetComponent<health>().currentHealth*2.0f,0,false,false);}
				}
			}
			else
			{papa.livingClones--;}
			
			Destroy(gameObject);
			
		}
	}
}
