/*
 * Controls a boss with two phases, switched by the children count. While children is above zero
 * and revived is set, it paces back and forth along z, fires a shot every second, grows its shield
 * and takes no damage through hitbox. When children reaches zero it becomes damageable, shrinks
 * the shield and runs to each entry in revivals in turn. At each one it sets reassemble.GO and
 * adds one to children, and after all eight it returns to the first phase.
 */
using UnityEngine;

public class doctor : MonoBehaviour {
	public roomData daddy;
	
	private Transform myTransform;

	private Rigidbody myBody;
	public Animation myAnim;

	private health myHealth;

	public Transform shield;
	private Vector3 target;

	/// <summary>
	/// Sign for the next patrol leg; starting from -1, the legs after the first go +16 and then -16
	/// along z.
	/// </summary>
	private int flipper = -1;

	public GameObject deadBody;
	private Vector3 moveDirection;

	public int children = 8;
	public GameObject[] revivals;
	private int currentRevival;
	private Vector3 revivalPos;

	private bool animated;

	private bool revived = true;

	public healthMessenger hitbox;

	public GameObject shot;
	public Transform shotHole;
	private float fireRate;
	
	// Use this for initialization
	void Start () {
		myTransform = transform;
		myBody = rigidbody;
		myHealth = GetComponent<health>();

		myAnim["deth_march"].wrapMode = WrapMode.Loop;
		myAnim["deth_walk"].wrapMode = WrapMode.Loop;

		myAnim["deth_march"].speed = 2.5f;

		myAnim.Play("deth_walk");

		hitbox.damageMutliplier = 0;



		// The first patrol target is 8 units toward -z at ground height.
		target = new Vector3(myTransform.position.x, 0, myTransform.position.z - 8);

		// revivals becomes eight empty slots here; they must be filled before children reaches
		// zero, because the revival phase reads them by index.
		revivals = new GameObject[8];
	}
	
	// Update is called once per frame
	void Update () {
		if (myHealth.currentHealth > 0) {
			if (children == 0) {
				// revived stays false through the whole revival run, even as children rises again,
				// so the boss keeps visiting revivals until all eight are done.
				revived = false;
			}

			if (children > 0 && revived == true) {
				if (animated) {
					myAnim.CrossFade("deth_walk");
					animated = false;
					hitbox.damageMutliplier = 0;
				}

				if (shield.localScale.x < 2.5f) {
					shield.localScale = Vector3.Lerp(shield.localScale, new Vector3(3, 8, 3), Time.deltaTime * 2.5f);
				}



				fireRate -= Time.deltaTime;
				if (fireRate < 0) {
					GameObject newShot = Instantiate(shot, shotHole.position, shotHole.rotation ) as GameObject;
					newShot.rigidbody.velocity = shotHole.up * Random.Range(6, 8);
					fireRate = 1f;
				}

				Vector3 difference = target - myTransform.position;
				difference.y = 0;
				if (difference.magnitude < 2) {
					// Within 2 units of the target, the next target is set 16 units further along
					// z, and the sign flips each time.
					target = new Vector3(myTransform.position.x, 0, myTransform.position.z - 16 * flipper);
					flipper *= -1;
				}
				difference.Normalize();

				myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(difference), Time.deltaTime * 5);

				// Setting y to -1 before scaling gives a constant downward velocity of 5 alongside
				// a horizontal speed of 5.
				difference.y = -1;
				myBody.velocity = difference * 5;
			} else {
				if (!animated) {
					myAnim.CrossFade("deth_march");
					animated = true;
					
					revivalPos = revivals[currentRevival].transform.position;
					hitbox.damageMutliplier = 1;
				}

				if (shield.localScale.x > 0.5f) {
					shield.localScale = Vector3.Lerp(shield.localScale, new Vector3(0.0f, 0.0f, 0.0f), Time.deltaTime * 2.5f);
				}

				// Loops the march clip between 1 and 4.2 seconds so its opening part plays only
				// once.
				if (myAnim["deth_march"].time > 4.2f) {
					myAnim["deth_march"].time = 1;
				}

				Vector3 difference = revivalPos - myTransform.position;
				difference.y = 0;
				if (difference.magnitude < 2) {
					revivals[currentRevival].GetComponent<reassemble>().GO = true;
					currentRevival += 1;
					children++;
					if (currentRevival < 8) {
						revivalPos = revivals[currentRevival].transform.position;
					} else {
						revived = true;
						currentRevival = 0;
					}
				}
				difference.Normalize();
				myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.LookRotation(difference), Time.deltaTime * 5);
				difference.y = -1;
				myBody.velocity = difference * 13;
			}






		} else {
			GameObject.Find("Achievements").GetComponent<achievementData>().necromancer = true;
			Instantiate(deadBody, myTransform.position, myTransform.rotation);
			daddy.enemies--;
			Destroy(gameObject);
		}
	}
}
