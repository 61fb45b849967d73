/*
 * Applies scaled damage to the target's health component, sending it to armor or current health
 * depending on the target's flags. Explosion and lava hits are filtered out first, and hits are
 * ignored while pussyTimer is not negative.
 */
using UnityEngine;

public class healthMessenger : MonoBehaviour
{
	GameObject text;
	public GameObject target;
	public float damageMutliplier = 1.0f;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void takeDamage (float howMuch, float poison = 0.0f, bool explosion = false, bool lava = false)
	{
	
		if (target) {
			// Scaling happens before every check, so with damageMutliplier 2.0 a hit of 10 counts
			// as 20 everywhere below.
			howMuch *= damageMutliplier;
			if (!(target.GetComponent<health> ().noBombDamage && explosion)) {
				if (!(!target.GetComponent<health> ().lavaDamage && lava)) {
					if (target.GetComponent<health> ().pussyTimer < 0) {
                        // Without exoskeleton, positive armor takes the whole hit and may go
                        // negative, leaving health untouched for that hit.
                        if (!target.GetComponent<health>().exoskeleton)
                        {
                            if (target.GetComponent<health>().armor <= 0.0f)
                            {
                                target.GetComponent<health>().currentHealth -= howMuch;
                            }
                            else
                            {
                                target.GetComponent<health>().armor -= howMuch;
                            }
                        }
                        else if (target.GetComponent<health>().currentHealth <= 0.0f)
                        {
                            target.GetComponent<health>().armor -= howMuch;
                        }
                        else
                        {
                            target.GetComponent<health>().currentHealth -= howMuch;
                        }
						// Poison uses the scaled amount: 20 damage with poison 0.5 adds 10.
						target.GetComponent<health> ().poisonLevel += howMuch * poison;
						if ((target.GetComponent<health> ().mySound.Length) > 0) {
							AudioSource.PlayClipAtPoint (target.GetComponent<health> ().mySound [Random.Range (0, target.GetComponent<health> ().mySound.Length)], transform.position);
						}
						if (target.GetComponent<health> ().isBoss) {
							GameObject.Find ("Boss Health").GetComponent<bossHealth> ().currentHealth -= howMuch;
						}
						// Restarting the timer blocks further hits until pussyTimer is negative
						// again.
						if ((target.GetComponent<health> ().pussy) || explosion) {
							target.GetComponent<health> ().pussyTimer = target.GetComponent<health> ().maxPussyTimer;
						}
					}
				}
			}
		}
	}
}
