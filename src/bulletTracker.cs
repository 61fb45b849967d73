/*
 * Each check raycasts along the velocity. On a near hit it damages through healthMessenger, spawns
 * a rocket explosion, splash effects and holes, and may drop a retrievable body; then it bounces,
 * passes through or destroys the projectile. Start runs a check at once, and Update repeats it
 * whenever coolDown is below zero. A damaging hit sets coolDown to 0.1, which pauses checks for
 * that long. With noHurtPlayer, hits on objects tagged Player cause no damage, explosion, effects
 * or destruction.
 */
using UnityEngine;

public class bulletTracker : MonoBehaviour {
	
	
		public AudioClip mySound;
		Transform myTransform;
		Rigidbody myBody;
		public GameObject explosion;
		public bool bounce;
		public bool rocket;
		public bool beard;
		public bool noHurtPlayer;
		public float damage;
		public float poison;
		public bool piercing;

		float startSpeed;
		public bool isRetrievable;
		Vector3 origin;
		RaycastHit hitInfo;
		
		public AudioClip damageSound;
		public AudioClip bounceSound;
		
		public float explosionDamage = 12;
		
		public GameObject deadBody;
		
		public GameObject charEffect;
		public Vector2 charSplash;
		public GameObject wallEffect;
		public Vector2 wallSplash;
		
		public GameObject charHole;
		public GameObject wallHole;
		
		public bool normalBullet;
		
		public LayerMask layamask;
		
		public bool noKill;
		
		float coolDown = -1;
		
		
		
	void Start () {
		myTransform = transform;
		myBody = rigidbody;
		origin = myTransform.position;
		
		// Kept so that bouncing ends once speed falls under half of this value.
		startSpeed = myBody.velocity.magnitude;
		doHitCheck();
	}
	
	void Update () {
		coolDown-=Time.deltaTime;
		if(coolDown<0){
		doHitCheck ();
		}
	}
	
	void doHitCheck(){
		Physics.Raycast (myTransform.position, myBody.velocity.normalized, out hitInfo, myBody.velocity.magnitude, layamask);
		
		if(hitInfo.collider){
		// A hit counts when it lies within speed/25; at 50 units per second that is 2 units. At
		// speed 100 or more, any hit on the ray counts.
		if(hitInfo.distance<=myBody.velocity.magnitude/25 || myBody.velocity.magnitude>=100){
			
			if(!noHurtPlayer || hitInfo.collider.tag!="Player"){
			if(hitInfo.collider.gameObject.GetComponent<healthMessenger>()){
				if(damage>0){
					if(beard){
					// beard adds (36 - distance from origin)/50: a hit 11 units away adds 0.5, and
					// beyond 36 units the bonus turns negative.
					hitInfo.collider.gameObject.GetComponent<healthMessenger>().takeDamage(damage + ((36 - (myTransform.position - origin).magnitude)/50), poison, false, false);
					}
					else{
					hitInfo.collider.gameObject.GetComponent<healthMessenger>().takeDamage(damage, poison, false, false);
					}
					
					coolDown = 0.1f;
					if(damageSound){PlayClipAt(damageSound, hitInfo.point, Random.Range(0.95f, 1.05f), 1);}
				}
			}
			
			// Hitting anything with a healthMessenger cancels bouncing, so the rocket, retrieval
			// and destroy paths below apply.
			if(hitInfo.collider.gameObject.GetComponent<healthMessenger>()){bounce = false;}}
			if(rocket && !bounce){
				if(noHurtPlayer && hitInfo.collider.tag=="Player"){}
				else{
			GameObject boom = Instantiate (explosion, myTransform.position, Quaternion.identity) as GameObject;
			boom.GetComponent<explosion>().damage = explosionDamage;
				if(poison>0){boom.GetComponent<explosion>().poison = poison;}
				}
			}
			
			if(noHurtPlayer && hitInfo.collider.tag=="Player"){
				
			}
			
			else if(hitInfo.collider.tag=="Character" || hitInfo.collider.tag=="Player"){
				float amount;
				// Non-piercing, non-normal bullets that hit characters spawn half the splash count
				// as wall effects, then the same halved count of character effects.
				if(!piercing && !normalBullet){
				amount = Random.Range(charSplash.x, charSplash.y)/2;
				for(int i=0; i < amount; i++){
				Instantiate (wallEffect, hitInfo.point + new Vector3(Random.Range(-0.25f,0.25f), Random.Range(-0.25f,0.25f), Random.Range(-0.25f,0.25f)), Quaternion.identity);
				}}
				else{
				amount = Random.Range(charSplash.x, charSplash.y);
				}
				for(int i=0; i < amount; i++){
				Instantiate (charEffect, hitInfo.point + new Vector3(Random.Range(-0.25f,0.25f), Random.Range(-0.25f,0.25f), Random.Range(-0.25f,0.25f)), Quaternion.identity);
				}
			}
			else{
			float amount = Random.Range(wallSplash.x, wallSplash.y);
				for(int i=0; i < amount; i++){
				Instantiate (wallEffect, hitInfo.point + new Vector3(Random.Range(-0.25f,0.25f), Random.Range(-0.25f,0.25f), Random.Range(-0.25f,0.25f)), Quaternion.identity);
				}
				if(wallHole){
				GameObject hole = Instantiate(wallHole, hitInfo.point, Quaternion.identity) as GameObject;
				hole.transform.parent = hitInfo.transform;
				}
				// A wall ends piercing, so the retrieval and destroy checks below treat the
				// projectile as non-piercing.
				piercing = false;}
			if(isRetrievable && !piercing && !bounce && (!noHurtPlayer || hitInfo.collider.tag!="Player")){
				Instantiate (deadBody, myTransform.position, myTransform.rotation);
			}
			
			 if(bounce){
			 
			 
			if(noHurtPlayer && hitInfo.collider.tag=="Player"){
					
				}
				else{
				if(bounceSound){PlayClipAt(bounceSound, hitInfo.point, Random.Range(0.5f, 1.5f), 0.75f);}
			 	// Reflection keeps 80% of the speed and tilts the normal slightly at random.
			 	// Origin resets so the beard bonus is measured from the bounce, and damage grows
			 	// 20% per bounce.
			 	myBody.velocity = Vector3.Reflect(myBody.velocity*0.8f,hitInfo.normal+Random.insideUnitSphere*0.025f);
			 	origin = myTransform.position;
			 	damage*=1.2f;
			 	if(myBody.velocity.magnitude<startSpeed*0.5f){
			 	bounce = false;
			 	}
			 	}
			}
			
			else if(!noKill && !piercing){
				if(noHurtPlayer && hitInfo.collider.tag=="Player"){
					
				}
				else{
				if(mySound){PlayClipAt(mySound, hitInfo.point, Random.Range(0.95f, 1.05f), 0.5f);}
				Destroy (gameObject);}
			}
		}
		}
	}

	void PlayClipAt(AudioClip clip, Vector3 pos, float pitch, float volume){
	  GameObject tempGO = new GameObject("TempAudio"); // create the temp object
	  tempGO.transform.position = pos; // set its position
	  AudioSource aSource = tempGO.AddComponent<AudioSource>(); // add an audio source
	  aSource.clip = clip; // define the clip
	  aSource.pitch = pitch;
	  aSource.volume = volume;
	  aSource.Play(); // start the sound
	  Destroy(tempGO, clip.length / pitch); // destroy object after clip duration at this pitch
	}
}
