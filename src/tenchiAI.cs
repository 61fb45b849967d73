/*
 * Runs an enemy through a cycle of phases set by boolean flags. It vanishes behind a smoke bomb
 * and hides vanishParts, then chases the player invisibly for 1 or 2 seconds. Within 3 units it
 * slices with its sword collider and then throws three stars; otherwise it only throws the stars.
 * After the stars it vanishes again. Dying while vanishParts is hidden sets an achievement.
 */
using UnityEngine;

public class tenchiAI : MonoBehaviour {
	private Transform myTransform;
	private Transform player;
	public float speed=4.0f;
	
	private Rigidbody myBody;
	
	public Animation anim;
	private string smoke="Tenchi_smoke";
	private string stab="Tenchi_attack";
	private string stars="Tenchi_knife_throw";
	
	public bool isVanishing;
	public bool isThrowing;
	public bool isSlicing;
	public bool isInvisible;
	
	private health myHealth;
	
	public GameObject deadBody;
	private Vector3 meToPlayer;
	
	private float gravity;
	
	
	
	public roomData daddy;
	
	public CapsuleCollider sword;
	private float swordTimer;
	
	public GameObject star;
	private float starTimer=1.0f;
	private int numStars=3;
	public Transform hand;
	
	private float runTime;
	
	public GameObject smokeBomb;
	private float vanishtimer=1.25f;
	private bool spawnedSmoke;
	
	public GameObject vanishParts;
	private bool thrownSmoke;
	
	// Use this for initialization
	void Start () {
		myTransform=transform;
		player=GameObject.Find("Player").transform;
		myBody=rigidbody;
		myHealth=GetComponent<health>();
		anim[smoke].wrapMode=WrapMode.Once;
		anim[stab].wrapMode=WrapMode.Once;
		anim[stars].wrapMode=WrapMode.Once;
		anim[stab].speed=2.0f;
		// Each phase clears its own flag when it sets the next, so after this only one flag is set
		// at a time, though a phase can hand over and the next run in the same frame.
		isVanishing=true;
		myHealth=GetComponent<health>();
	}
	
	// Update is called once per frame
	void Update ()
	{if(myHealth.currentHealth>0)
		{
		meToPlayer=player.position-myTransform.position;
		meToPlayer.y=0;
		myTransform.rotation=Quaternion.Lerp(myTransform.rotation,Quaternion.LookRotation(new Vector3(meToPlayer.x,0,meToPlayer.z)),Time.deltaTime*10);
		
		
		if(isVanishing)
		{
			vanish();
		}
		if(isInvisible)
		{
			invisibleChase();
		}
		if(isSlicing)
		{
			slice();
		}
		if(isThrowing)
		{
			throwStars();
		}
		
		
		}
		else
		{
		Instantiate(deadBody,myTransform.position,myTransform.rotation);
		if(vanishParts.activeSelf==false)
		{
			GameObject.Find("Achievements").GetComponent<achievementData>().chosenOne=true;
		}
		daddy.enemies--;
		Destroy(gameObject);
		}
	}
	
	void slice()
	{
		sword.enabled=true;
		// The slice lasts as long as the stab animation, which plays once at double speed. The
		// sword collider is then disabled and stars follow.
		if(anim.isPlaying==false)
			{
			sword.enabled=false;
			isSlicing=false;
			isThrowing=true;
			anim.Play(stars);
			}
		
		
		
		
	}
	
	void throwStars()
	{
		starTimer-=Time.deltaTime;
		
		if(starTimer<0)
		{
			GameObject love=Instantiate(star,hand.position,myTransform.rotation)as GameObject;
			love.rigidbody.velocity=(player.position-hand.position).normalized*20.0f;
			numStars--;
			starTimer=0.25f;
			
			if(numStars<=0)
			{
				numStars=3;
				starTimer=1.0f;
				isVanishing=true;
				isThrowing=false;
			}
			
		}
		
		
		
		
	}
	
	void invisibleChase()
	{
		
		runTime-=Time.deltaTime;
		
		gravity=myBody.velocity.y;
		Vector3 horizontal=meToPlayer.normalized;
		myBody.velocity=new Vector3(horizontal.x*20,gravity,horizontal.z*20);
		// The chase ends on timeout or within 2 units, but the stab needs under 3 units, so timing
		// out farther away leads to stars.
		if(runTime<0||meToPlayer.magnitude<2)
		{
			if(meToPlayer.magnitude<3)
			{
			anim.Play(stab);
			isSlicing=true;
			}
			else	
			{
			anim.Play(stars);
			isThrowing=true;
			}
			myBody.velocity=Vector3.zero;
			isInvisible=false;
			vanishParts.SetActive(true);
		}
		
		
	}
	
	void vanish()
	{
	if(thrownSmoke==false)
	{
		anim.Play(smoke);
		thrownSmoke=true;
		
	}
	
		// The smoke bomb spawns when the smoke animation finishes, and the body vanishes 1.25
		// seconds later.
		if(anim.isPlaying==false&&spawnedSmoke==false)
		{
			Instantiate(smokeBomb,myTransform.position,myTransform.rotation);
			spawnedSmoke=true;
		}
		else if(spawnedSmoke)
		{
				vanishtimer-=Time.deltaTime;
				if(vanishtimer<0)
				{
					vanishParts.SetActive(false);
					vanishtimer=1.25f;
					spawnedSmoke=false;
					isVanishing=false;
					thrownSmoke=false;
					isInvisible=true;
					runTime=Random.Range(1,3);
				}
		}
	}
}
