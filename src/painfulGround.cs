/*
 * While the player stands in this trigger, deals one point of damage each time the timer runs out,
 * unless a hotfeet or godmode powerup is active. The timer then resets to one second, ten times
 * longer with flipFlops and twice as long with greenscurse, so 20 seconds with both.
 */
using UnityEngine;

public class painfulGround : MonoBehaviour {

	public float timer;
	private float damageFrequency = 1.0f;
	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			timer -= Time.deltaTime;
			if(timer < 0.0f)
			{
				if((other.GetComponent<controls>().usedPowerup == "hotfeet" || other.GetComponent<controls>().usedPowerup == "godmode")
					&& other.GetComponent<controls>().powerupCooldown > 0.0f)
					;
					else{
				other.GetComponent<healthMessenger>().takeDamage(1.0f, 0, false, true);
				damageFrequency = 1.0f;
				
				  if(other.GetComponent<controls>().flipFlops){
				   	damageFrequency *= 10.0f;
				   };
				   
				   if(other.GetComponent<controls>().greenscurse)
				   	damageFrequency *= 2.0f;
				   
				timer = damageFrequency;
				
					}
			}
			
		}
	}
	void Start () {
	
	}
	

	void Update () {
	
	}
}
