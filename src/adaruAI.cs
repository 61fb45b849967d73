/*
 * Runs a spinning enemy that sprays saw projectiles from sawOrigin while sliding horizontally
 * toward the player. On death it sets the adaru achievement flag, spawns the corpse and lowers the
 * room's enemy count.
 */
using UnityEngine;

public class adaruAI : MonoBehaviour {
	private Transform myTransform;
	private Transform player;
	private Rigidbody myBody;
	public GameObject deadBody;
	public roomData daddy;
	private health myHealth;
	public GameObject sawProjectile;
	public Transform sawOrigin;
	private float timer;

	void Start () {
		myBody = rigidbody;
		myTransform = transform;
		player = GameObject.Find ("Player").transform;
		// The attack clip plays at quarter speed.
		myTransform.FindChild("Adaru_attack").GetComponent<Animation>()["Adaru_attack"].speed = 0.25f;
		myHealth = GetComponent<health>();
	}
	
	void Update ()
	{
		if (myHealth.currentHealth > 0)
		{
			timer -= Time.deltaTime;
			// timer is reset to 0.01, so a saw fires almost every frame; the spin at the end
			// spreads the shots in a circle.
			if (timer < 0) {
				GameObject proj = Instantiate(sawProjectile, sawOrigin.position, sawOrigin.rotation) as GameObject;
				// Only the horizontal part of the spawn's forward is used, so saws travel flat at
				// up to 25.
				proj.rigidbody.velocity = new Vector3(proj.transform.forward.x, 0, proj.transform.forward.z) * 25;
				timer = 0.01f;
			}

			Vector3 direction = (player.position - myTransform.position);
			direction.y = 0;
			
			// Inside 2 units the push is dropped. The normalize below keeps a zero vector at zero.
			if (direction.magnitude < 2)
			{
				direction = Vector3.zero;
			}
			
			direction = direction.normalized * 8;
			direction.y = myBody.velocity.y;
			// A chase vector has horizontal length 8 and always passes this check. When the enemy
			// is close, direction holds only the current vertical speed, so velocity is written
			// only if it is falling faster than 3.
			if (direction.magnitude > 3)
			{
				myBody.velocity = direction;
			}
			
			// Spins 500 degrees per second about the local up axis.
			myTransform.localRotation *= Quaternion.AngleAxis(500 * Time.deltaTime, Vector3.up);
		}
		
		else
		{
			Instantiate(deadBody, myTransform.position, myTransform.rotation);
			GameObject.Find("Achievements").GetComponent<achievementData>().adaru = true;
			daddy.enemies -= 1;
			Destroy(gameObject);
		}
	}
}
