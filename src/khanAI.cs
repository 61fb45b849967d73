using UnityEngine;

/// <summary>
/// Stationary turret. Each attack clip past its 0.5 s mark fires every 0.12 s, alternating between
/// two eyeholes.
/// </summary>
public class khanAI : MonoBehaviour {
	
	//eye shotgun variables
	private health myHealth;
	private float fireRate;
	public GameObject bullet, homer; //bullet instant
	public Transform[] eyeholes; //for shooting
	private int currentEye;


	private Transform playerTransform;
	private Transform myTransform;
	private Animation anm;
	public GameObject deadBody;
	public roomData daddy;
	
	// Use this for initialization
	void Start () 
	{
		myHealth = GetComponent<health>();
		playerTransform = GameObject.Find("Player").transform;
		myTransform = transform;
		anm = myTransform.FindChild("Kahn_attack_02").animation;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(myHealth.currentHealth > 0)
		{
			//random attack anim
			if(!anm.isPlaying)
			{
				if(Random.Range(0, 2) == 0)
				{
					anm.Play("Kahn_attack_02");
				}
				else
				{
					anm.Play("Kahn_attack");
				}
			}
			
			//spawn rate countdown
			fireRate -= Time.deltaTime;
			
			//attack spawn at mid point of each attack
			if(anm["Kahn_attack"].time > 0.5f || anm["Kahn_attack_02"].time > 0.5f)
			{
				if(fireRate < 0)
				{
					//alternate spawns
					if(anm.IsPlaying("Kahn_attack_02"))
					{
						GameObject currentBullet = Instantiate(homer, eyeholes[currentEye].position, Quaternion.identity) as GameObject;
						// Homing shots leave sideways along the eye's right axis at 5; homing.cs
						// then takes over.
						currentBullet.rigidbody.velocity = eyeholes[currentEye].right.normalized * 5;
					}
					else
					{
						GameObject currentBullet = Instantiate(bullet, eyeholes[currentEye].position, Quaternion.identity) as GameObject;
						currentBullet.rigidbody.velocity = (playerTransform.position - eyeholes[currentEye].position).normalized * 30;
					}
					//increment to next eyescpawn
					currentEye++;
					// Only eyeholes 0 and 1 are ever used.
					if(currentEye > 1)
						currentEye = 0;
					fireRate = 0.12f;
				}
			}

			//turn to face player - slow rotation to get dodge attempts
			Vector3 dir = playerTransform.position - myTransform.position;
			myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(new Vector3(dir.x, 0, dir.z)), Time.deltaTime * 15);
		}
		else
		{
			Instantiate(deadBody, myTransform.position, myTransform.rotation);
			daddy.enemies--;
			Destroy(gameObject);
		}
	}
}
