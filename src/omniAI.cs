/*
 * Runs a stationary boss that turns slowly toward the player, grows until its x scale reaches 1.8,
 * fires homing projectiles and swings tentacle colliders. After an initial 3 s, a projectile
 * launches every 0.1 s. slapCooldown drives both the arm clip and which colliders are live. On
 * death it sets an achievement flag and spawns a corpse scaled to a tenth of the boss.
 */
using UnityEngine;

public class omniAI : MonoBehaviour {

	public roomData daddy;
	public GameObject deadBody;

	Transform myTransform;
	Transform player;
	health myHealth;

	public BoxCollider[] tentacles;

	public GameObject homing;
	public Transform ANUS;

	public float homingCoolDown = 3;
	public float slapCooldown = 3;

	// Use this for initialization
	void Start () {

		myTransform = transform;
		player = GameObject.Find("Player").transform;
		myHealth = GetComponent<health>();


		animation["Omni_idle"].speed = 0.5f;
		animation["Omni_arm_attack"].speed = 1;

		animation["Omni_idle"].wrapMode = WrapMode.Once;
		animation["Omni_arm_attack"].wrapMode = WrapMode.ClampForever;

		for(int i = 0; i < tentacles.Length;i++){
			tentacles[i].enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {

		if(myHealth.currentHealth > 0){

			Vector3 meToPlayer = player.position - myTransform.position;
			meToPlayer.Normalize();

			myTransform.rotation = Quaternion.Lerp(myTransform.rotation,Quaternion.LookRotation(new Vector3(meToPlayer.x,0,meToPlayer.z)),Time.deltaTime * 2.5f);

			// Each axis grows by 1/14 per second; for example, going from scale 1 to 1.8 takes
			// about 11 s.
			if(myTransform.localScale.x < 1.8f){	myTransform.localScale += Vector3.one * Time.deltaTime / 14;	}

// stupid ANUS is homing like crazy


			homingCoolDown -= Time.deltaTime;
			if(homingCoolDown < 0){
				GameObject go = Instantiate(this.homing,ANUS.position + Random.onUnitSphere,Quaternion.identity) as GameObject;
				while(go.rigidbody.velocity.magnitude == 0)	go.rigidbody.velocity = (Random.onUnitSphere / 5 + myTransform.forward + Vector3.up / 12).normalized * Random.Range(15,20);

				homingCoolDown = 0.1f;
			}

			slapCooldown -= Time.deltaTime;
			if(slapCooldown < 2.5f && slapCooldown > 0.5f){
				animation["Omni_arm_attack"].time = Mathf.Lerp(animation["Omni_arm_attack"].time,0,Time.deltaTime * 25);
			}


			// From 0 down to -1.5 the attack clip plays, and colliders are on only from 0 to -0.5.
			// Below -1.5 the cycle resets to 3 with the colliders off.
			if(slapCooldown < 0){
				if(slapCooldown < -1.5f){	slapCooldown = 3;
					for(int i = 0; i < tentacles.Length;i++){
						tentacles[i].enabled = false;	
					}
				}
				if(slapCooldown < 0){ //not on the frame it was reset to 3
					for(int i = 0; i < tentacles.Length;i++){
						tentacles[i].enabled = slapCooldown > -0.5f;	
					}
				}

				animation.CrossFade("Omni_arm_attack");
			}
			else{
				animation.Blend("Omni_idle");
				animation.Blend("Omni_arm_attack",0);
			}
		}else{//what gets called when the boss dies
			GameObject.Find("Achievements").GetComponent<achievementData>().omni = true;
			GameObject go = Instantiate(deadBody,myTransform.position,myTransform.rotation) as GameObject;
			go.transform.localScale = myTransform.localScale * 0.1f;
			daddy.enemies--;
			Destroy(gameObject);
		}
	}
}
