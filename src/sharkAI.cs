using UnityEngine;

/// <summary>
/// Ground chaser driven by a CharacterController. It speeds up from 7 to 9 within 5 units and plays
/// its bite.
/// </summary>
public class sharkAI : MonoBehaviour {

	public roomData daddy; //small room cleanup class
	public GameObject deadBody; //dead body for cleanup
	private CharacterController controller; //self character controller
	private Animation anim; //animation
	private health myHealth; //refrence class for health
	private Transform myTransform, playerTransform; //self transform, player transform
	private Vector3 meToPlayer; //direction vector to player
	private float speed;


	// Use this for initialization
	void Start () 
	{
		controller = GetComponent<CharacterController>();
		myTransform = transform;
		playerTransform = GameObject.Find("Player").transform;
		anim = myTransform.FindChild("jowls_attack").animation;
		anim["jowls swim"].wrapMode = WrapMode.Loop;
		anim["jowls attack"].speed = 2;
		myHealth = GetComponent<health>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(myHealth.currentHealth > 0)
		{
			meToPlayer = playerTransform.position - myTransform.position;
			// Flattened so distance and facing ignore height.
			meToPlayer.y = 0;
			
			//attack if close - make faster
			if(meToPlayer.magnitude < 5)
			{
				anim.CrossFade("jowls attack");
				speed = 9;
			}
			else
			{
				speed = 7f;
			}
			//normalize for movement - slight gravity
			meToPlayer.Normalize();
			
			//face player
			myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(meToPlayer), Time.deltaTime * 6);
			
			//movement
			controller.Move((meToPlayer * speed + new Vector3(0, -10, 0)) * Time.deltaTime);

			//animate swm
			if(!anim.IsPlaying("jowls attack"))
			{
				anim.CrossFade("jowls swim");
			}
		}
		else
		{
			daddy.enemies--;
			Instantiate(deadBody, myTransform.position, myTransform.rotation);
			Destroy(gameObject);
		}
	}
}
