/*
 * Deals damage to whatever this object touches, either once when something enters its trigger or
 * every frame through a sphere overlap test, chosen by useTrigger. Objects tagged Player take flat
 * damage with no poison. Objects tagged Character, and objects with any other tag, take damage
 * multiplied by ten and by the assigned player's damage stat, doubled while player.beard is set,
 * plus the player's poison damage. Start must copy the sphere collider's values before Update can
 * use them in overlap mode.
 */
using UnityEngine;

public class damageOnTriggerEnter : MonoBehaviour {
	public bool useTrigger = true;
	/// <summary>
	/// Raw amount; hits on anything but the player multiply it by 10, so 1 becomes 10, or 10 times
	/// player.damage when a player is assigned.
	/// </summary>
	public float damage = 1;
	public bool noDamagePlayer = false;
	public bool noDamageEnemy = false;
	public controls player;
	public GameObject charEffect;
	/// <summary>
	/// Minimum and maximum number of charEffect copies to spawn per hit; an x of zero or below
	/// turns the effects off.
	/// </summary>
	public Vector2 charSplash = new Vector2(0, 0);
	
	/// <summary>
	/// Filled from the SphereCollider in Start only when useTrigger is false; otherwise they stay
	/// zero.
	/// </summary>
	private float radius;
	private Vector3 center;
	
	void OnTriggerEnter(Collider other){
		if(useTrigger){
			if(other.tag == "Player"){
				if(!noDamagePlayer){
					// Trigger mode always deals 1 to the player, whatever damage is set to.
					other.gameObject.GetComponent<healthMessenger>().takeDamage(1, 0, false, false);
				}
			} else if(other.tag == "Character"){
				if(!noDamageEnemy){
					if(player && other.gameObject.GetComponent<healthMessenger>()){
						if(player.beard){
							// With damage 1, player.damage 3 and beard set, this deals 1 * 10 * 3
							// * 2 = 60.
							other.gameObject.GetComponent<healthMessenger>().takeDamage (damage * 10 * player.damage * 2, player.poisonDamage, true, false);
						} else {
							other.gameObject.GetComponent<healthMessenger>().takeDamage (damage * 10 * player.damage, player.poisonDamage, true, false);
						}
					} else if (other.gameObject.GetComponent<healthMessenger>()){
						other.gameObject.GetComponent<healthMessenger>().takeDamage (damage * 10, 0, true, false);
					}
					// Effects run only when charSplash.x > 0. Because the loop runs while i <
					// amount, a fractional count rounds up: 2.3 spawns 3.
					if(charSplash.x > 0){
						float amount = Random.Range (charSplash.x, charSplash.y);
						for(int i = 0; i < amount; i++){
							// Each effect appears at the point on this collider nearest the
							// target, moved randomly by up to 0.25 units on each axis.
							Instantiate(charEffect, collider.ClosestPointOnBounds(other.transform.position) + new Vector3(Random.Range (-0.25f, 0.25f), Random.Range (-0.25f, 0.25f), Random.Range (-0.25f, 0.25f)), Quaternion.identity);
						}
					}
				}
			} else {
				// Targets with other tags are hurt only if they have a healthMessenger, and
				// effects spawn only then, whereas Character targets get effects even without one.
				if(other.GetComponent<healthMessenger>()){
					if(player){
						if(player.beard){
							other.gameObject.GetComponent<healthMessenger>().takeDamage (damage * 10 * player.damage * 2, player.poisonDamage, true, false);
						} else {
							other.gameObject.GetComponent<healthMessenger>().takeDamage (damage * 10 * player.damage, player.poisonDamage, true, false);
						}
					} else {
						other.gameObject.GetComponent<healthMessenger>().takeDamage (damage * 10, 0, true, false);
					}
					if(charSplash.x > 0){
						float amount = Random.Range (charSplash.x, charSplash.y);
						for(int i = 0; i < amount; i++){
							Instantiate(charEffect, collider.ClosestPointOnBounds(other.transform.position) + new Vector3(Random.Range (-0.25f, 0.25f), Random.Range (-0.25f, 0.25f), Random.Range (-0.25f, 0.25f)), Quaternion.identity);
						}
					}
				}
			}
		}
	}
	
	void Start(){
		if(!useTrigger){
			// Overlap mode needs a SphereCollider on this object.
			radius = GetComponent<SphereCollider>().radius;
			center = GetComponent<SphereCollider>().center;
		}
	}
	
	void Update(){
		if(!useTrigger){
			// TransformDirection rotates the local center into world space but ignores scale, and
			// the radius is used unscaled.
			Collider[] hit = Physics.OverlapSphere(transform.position + transform.TransformDirection(center), radius);
			// This runs every frame, so a target staying inside the sphere is hit again on each
			// frame and total damage grows with frame rate.
			for(int i = 0; i < hit.Length; i++){
				if(hit[i].tag == "Player"){
					if(!noDamagePlayer){
						// Unlike trigger mode, the player takes the full damage value here.
						hit[i].gameObject.GetComponent<healthMessenger>().takeDamage(damage, 0, false, false);
					}
				} else if(hit[i].tag == "Character"){
					if(!noDamageEnemy){
						if(player && hit[i].GetComponent<healthMessenger>()){
							if(player.beard){
								hit[i].gameObject.GetComponent<healthMessenger>().takeDamage (damage * 10 * player.damage * 2, player.poisonDamage, true, false);
							} else {
								hit[i].gameObject.GetComponent<healthMessenger>().takeDamage (damage * 10 * player.damage, player.poisonDamage, true, false);
							}
						} else if(hit[i].gameObject.GetComponent<healthMessenger>()){
							hit[i].gameObject.GetComponent<healthMessenger>().takeDamage (damage * 10, 0, true, false);
						}
						if(charSplash.x > 0){
							float amount = Random.Range (charSplash.x, charSplash.y);
							for(int j = 0; j < amount; j++){
								Instantiate(charEffect, collider.ClosestPointOnBounds(hit[i].transform.position) + new Vector3(Random.Range (-0.25f, 0.25f), Random.Range (-0.25f, 0.25f), Random.Range (-0.25f, 0.25f)), Quaternion.identity);
							}
						}
					}
				} else {
					if(hit[i].GetComponent<healthMessenger>()){
						if(player){
							if(player.beard){
								hit[i].gameObject.GetComponent<healthMessenger>().takeDamage (damage * 10 * player.damage * 2, player.poisonDamage, true, false);
							} else {
								hit[i].gameObject.GetComponent<healthMessenger>().takeDamage (damage * 10 * player.damage, player.poisonDamage, true, false);
							}
						} else {
							hit[i].gameObject.GetComponent<healthMessenger>().takeDamage (damage * 10, 0, true, false);
						}
						if(charSplash.x > 0){
							float amount = Random.Range (charSplash.x, charSplash.y);
							for(int j = 0; j < amount; j++){
								Instantiate(charEffect, collider.ClosestPointOnBounds(hit[i].transform.position) + new Vector3(Random.Range (-0.25f, 0.25f), Random.Range (-0.25f, 0.25f), Random.Range (-0.25f, 0.25f)), Quaternion.identity);
							}
						}
					}
				}
			}
		}
	}
}
