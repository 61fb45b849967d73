/*
 * Emits particles from a fixed pool. Start creates lifetime copies of emission, parked at y = -100
 * with random velocities. While emit is set, Update moves the next pooled particle to a random
 * point near this object every emissionRate seconds, gives it a fresh random velocity and cycles
 * round the pool.
 */
using UnityEngine;

public class fire : MonoBehaviour {
	
	private Transform myTransform;
	private float timer;
	
	public GameObject emission;
	public bool emit;
	
	public float emissionRate;
	public int lifetime = 6;
	public float randomPos;
	
	public Vector3 maxEmisionPower;
	public Vector3 minEmisionpower;
	
	private int currentParticle;
	private GameObject[] particles;
	
	// Use this for initialization
	void Start () {
		myTransform = transform;
		
		// With the default lifetime of 6, particles 0 to 5 are reused in turn, so each one is
		// moved again only after six emission intervals.
		particles = new GameObject[lifetime];
		
		for (int i = 0; i < lifetime; i++)
		{
			particles[i] = Instantiate(emission, new Vector3(0,-100,0), Quaternion.identity) as GameObject;
			particles[i].transform.parent = myTransform;
			particles[i].rigidbody.velocity = new Vector3(Random.Range(minEmisionpower.x, maxEmisionPower.x), 
			Random.Range(minEmisionpower.y, maxEmisionPower.y), Random.Range(minEmisionpower.z, maxEmisionPower.z));
			
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (emit)
		{
			timer -= Time.deltaTime;
			if (timer < 0.0f)
			{
				if (particles[currentParticle])
				{ 
					particles[currentParticle].transform.position = myTransform.position +
						new Vector3(Random.Range(-randomPos, randomPos),Random.Range(-randomPos, randomPos),Random.Range(-randomPos, randomPos));
					
				}
				
				particles[currentParticle].rigidbody.velocity = new Vector3(Random.Range(minEmisionpower.x, maxEmisionPower.x), 
			Random.Range(minEmisionpower.y, maxEmisionPower.y), Random.Range(minEmisionpower.z, maxEmisionPower.z));
				
				currentParticle++;
				if (currentParticle >= particles.Length)
					currentParticle = 0;
				
				timer = emissionRate;
			}
		}
	}
}
