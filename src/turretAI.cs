/*
 * Turns a turret toward the player each frame and fires a projectile along its negative right axis
 * on a jittered timer. snailAI enables these turrets when its second phase starts.
 */
using UnityEngine;

public class turretAI : MonoBehaviour {
	Transform myTransform;
	Transform player;
	health myHealth;
	public float fireRate;
	public float power;
	public float spinspeed = 3.69f;
	public GameObject arrow;
	public float timer;

	void Start () {
		player = GameObject.Find("Player").transform;
		myTransform = transform;
		// Integer arguments give 0 or 1 s, so turrets' first shots are staggered.
		timer = Random.Range(0, 2);
	}
	
	void Update () {
		aim();
		fire();
	}
	
	void aim ()
	{
		Vector3 meToPlayer = player.position - myTransform.position;
		meToPlayer.Normalize();
		
		// The two 90-degree corrections after LookRotation line the model's negative right axis up
		// with the player, which is the axis fire() shoots along.
		myTransform.rotation = Quaternion.Lerp(myTransform.rotation,
		                                       Quaternion.LookRotation(new Vector3(meToPlayer.x, meToPlayer.y, meToPlayer.z))
											   * Quaternion.AngleAxis(90, Vector3.right)
		                                       * Quaternion.AngleAxis(-90, Vector3.forward),
		                                       Time.deltaTime * spinspeed);
	}
	
	void fire ()
	{
		timer -= Time.deltaTime;
		if (timer < 0)
		{
			// Jitter of ±10%: a fireRate of 2 gives gaps of 1.8–2.2 s.
			timer = fireRate * Random.Range(0.9f, 1.1f);
			GameObject proj = Instantiate(arrow, myTransform.position, myTransform.rotation) as GameObject;
			// The projectile leaves along the barrel at a speed equal to power.
			proj.rigidbody.velocity = -myTransform.right * power;
		}
	}
}
