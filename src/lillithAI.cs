using UnityEngine;

/// <summary>
/// Flyer that swoops and stabs when the player is far, otherwise throws fireballs at random gaps.
/// </summary>
public class lillithAI : MonoBehaviour {

	private Transform myTransform; //self transfom
	private Rigidbody myBody; //self rigidbody refrnece
	private Vector3 meToPlayer; //vector to player
	public GameObject deadBody; //cleanup body
	public roomData daddy; //cleanup class
	private Animation anim; //animation
	private health myHealth; //self health refrence
	private bool swoopin, stabbin; //fly atttack variables - swoop first then spawn stabby object then stab
	private float nextFireBall; //countdown to next fire throw
	private Transform player; //player tranform
	public GameObject stabber, fakeFireBall; //scy rod particle, fake sphere particle
	private bool thrownFire;
	private bool madeFire;
	public GameObject shot, fireball;

	// Use this for initialization
	void Start () 
	{
		myTransform = transform;
		myBody = rigidbody;
		player = GameObject.Find("Player").transform;
		myHealth = GetComponent<health>();
		anim = animation;
		anim["Lilith_gap"].wrapMode = WrapMode.Once;
		anim["Lilith_face_stab"].wrapMode = WrapMode.Once;
		animation["Lilith_throw"].wrapMode = WrapMode.Once;
		stabber.SetActive(true);
		// Starts true so the swoop can begin; set false only when a throw starts.
		thrownFire = true; //force fire
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(myHealth.currentHealth > 0)
		{
			meToPlayer = player.transform.position - myTransform.position;

			//if far from player swoop in
			if(meToPlayer.magnitude > 15 && thrownFire)
			{
				swoopin = true;
				anim.Play("Lilith_gap");
			}

			//count down for next projectle attack
			nextFireBall -= Time.deltaTime;

			//face player - turn rate is slow - left and right dodges
			myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(new Vector3(meToPlayer.x, 0, meToPlayer.z)), Time.deltaTime * 5);

			//swoop into player
			if(swoopin)
			{
				myBody.velocity = meToPlayer.normalized * 15;

				//stabby setup
				if(meToPlayer.magnitude < 2.25f)
				{
					swoopin = false;
					stabbin = true;
				}
			}
			//syncrhonus stabby setup
			else if(stabbin)
			{
				anim.Play("Lilith_face_stab");
				stabbin = false;
				stabber.SetActive(true);
				myBody.velocity = meToPlayer.normalized * 8;
			}
			else if(!thrownFire)
			{
				throwFire();
			}
			else if(!animation.isPlaying)
			{
				anim.Play("Lilith_fly_idle");
				stabber.SetActive(false);

				//random firewall throw
				if(nextFireBall < 0)
				{
					thrownFire = false;
					madeFire = false;
					anim.Play("Lilith_throw");
					// Float overload, so 0.5 to 5 seconds.
					nextFireBall = Random.Range(.5f, 5);
				}
			}
		}
		else
		{
			Instantiate(deadBody, myTransform.position, myTransform.rotation);
			daddy.enemies--;
			Destroy(gameObject);
		}
	}

	private void throwFire()
	{
		//spawn ball
		if(animation["Lilith_throw"].time > 0 && !madeFire)
		{
			fakeFireBall.SetActive(true);
			madeFire = true;
			animation["Lilith_throw"].speed = 1;
		}
		//replace fake with actual
		if(animation["Lilith_throw"].time > 0.7f && !thrownFire)
		{
			// Local position reset before hiding so the fake sits at its starting spot next time.
			fakeFireBall.transform.localPosition = new Vector3(0.1269769f, -0.01987208f, -0.3892995f);
			fakeFireBall.SetActive(false);
			GameObject tempBall = Instantiate(fireball, fakeFireBall.transform.position, fakeFireBall.transform.rotation) as GameObject;
			tempBall.rigidbody.velocity = (player.position - tempBall.transform.position).normalized * 35;
			thrownFire = true;
		}
	}
}
