using UnityEngine;

/// <summary>
/// Chases the player on the ground, attacks within 3 units and on death leaves a ragdoll in its
/// current pose that a doctor can revive by skeletonID.
/// </summary>
public class skeletonAI : MonoBehaviour {
	//components
	private Transform myTransform;
	private Transform player;
	private Rigidbody myBody;
	private Animation myAnim;
	private health myHealth;

	public int skeletonID; //so we can re-make him later
	public bool ressurected; //whether we are a re-made one or the first time

	private doctor daddy;

	private float speed; //how fast we will approach the player

	public GameObject deadBody;

	private Vector3 moveDirection;

	private bool hitting; //true while hitting the player, prevents other animations
	private bool running; //true while running, stops animations from playing constantly
	// Use this for initialization
	void Start () {
		myTransform = transform;
		// Unparented so the skeleton moves in world space, independent of whatever spawned it.
		myTransform.parent = null;
		myBody = rigidbody;
		player = GameObject.Find ("Player").transform;
		myAnim = animation;
		myAnim["skeleton_2_walk"].wrapMode = WrapMode.Loop; //infinitely running
		myAnim["skeleton_2_walk"].speed = Random.Range(4.5f, 5.5f); //make him run random cause why not
		myAnim["skeleton_2_attack"].speed = 1.5f;

		myHealth = GetComponent<health>();
		speed = Random.Range(8, 16); //make him run random cause why not
		if(GameObject.Find("Dethbringahz(Clone)")){ //if we have a doctor
			daddy = GameObject.Find("Dethbringahz(Clone)").GetComponent<doctor>(); //then we have a daddy
		}
		// Only first-time skeletons add to the room's enemy count, but every death subtracts one.
		if(!ressurected){ //if not remade (re-made skelelton don't count toward kill total)
			GameObject.Find ("Boss Room 1-5 Necromancer(Clone)").GetComponent<roomData>().enemies++;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (myHealth.currentHealth > 0) { //if we still have health
			Vector3 direction = player.position - myTransform.position; //get a vector to player
			// Flattened so a height difference neither counts toward the 3 unit attack range nor
			// tilts the rotation.
			direction.y = 0;
			if(direction.magnitude < 3){ //if the player is close enough
				if(!hitting){ //and we're aren't already hitting him
					myAnim.CrossFade ("skeleton_2_attack"); //hit him
					running = false; //stop running
					hitting = true; //now we are hitting
				}
			} else if(!hitting && !running){ //else if we're too far from the player and not attacking or running. if we don't have the running check then the running animation will be restarted every frame
				running = true; //start running
				myAnim.CrossFade ("skeleton_2_walk"); //run twards him
			}
			direction.Normalize (); //normalize our vector
			myTransform.rotation = Quaternion.Lerp (myTransform.rotation, Quaternion.LookRotation(direction), Time.deltaTime * 5); //calculate rotation
			if(running){ //if we are running, move
				// Set after Normalize so the downward push is not scaled down. With speed 10 the
				// velocity is (x*10, -10, z*10).
				direction.y = -1; //also push us into the ground
				myBody.velocity = direction * speed; //move ourselves using velocity and the direction we calculated earlier, multiply by speed
			}
			// The attack clip is not looped, so isPlaying turning false marks the end of one
			// swing.
			if(hitting && !myAnim.isPlaying){ //if out hitting animation has finished
				hitting = false; //then we're not hitting anymore
			}
		} else { //no health!!!!
			GameObject newSkeleton = Instantiate(deadBody, myTransform.position, myTransform.rotation) as GameObject; //create the ragdoll
			AdvancedRagdoll ragdol = newSkeleton.GetComponent<AdvancedRagdoll>(); //to copy our pose

			ragdol.SynchRagdollIn(myTransform); //gets the ragdoll in the same pose that we're in
			newSkeleton.GetComponent<reassemble>().skeletonID = skeletonID; //tell the ragdoll what our ID is
			if(daddy){ //if we have a daddy
				// revivals is indexed by skeletonID, so the ID has to fall within the doctor's
				// array.
				daddy.revivals[skeletonID] = newSkeleton; //store our dead body in doctors list, so he can drag us to him when we're remade
				daddy.children--; //1 less monster to revive
			}
			GameObject.Find ("Boss Room 1-5 Necromancer(Clone)").GetComponent<roomData>().enemies--; //1 less monster to worry about
			Destroy (gameObject); //don't need ourselves anymore
		}
	}
}
