/*
 * Ammo pickup that adds super charge to the object named Player on touch, plays the shared sound
 * and removes itself; enter and stay run the same check, so a player already standing inside still
 * collects it once charge drops below the maximum.
 */
using UnityEngine;

public class addAmmo : MonoBehaviour {
	
	public AudioClip deathSound;
	
	private AudioSource source;
	bool taken;	// Destroy waits for the frame's end; stay and enter may both come first


	void OnTriggerEnter(Collider other)
	{
		if(other.name == "Player" && !taken)
		{
			// The limit is checked before adding, so charge can pass the maximum: at 98 of 100
			// with superboost it ends at 108; bottleOpener skips the limit entirely.
			if(other.GetComponent<controls>().superCharge < other.GetComponent<controls>().maxSuperCharge || other.GetComponent<controls>().bottleOpener)
			{
				other.GetComponent<controls>().superCharge += 5;
				
				if(other.GetComponent<controls>().superboost)
				{
					other.GetComponent<controls>().superCharge += 5;
				}
				
				source.PlayOneShot(deathSound);
				taken = true;
				Destroy(gameObject);
			}
		}
	}
	
	void OnTriggerStay(Collider other)
	{
		if(other.name == "Player" && !taken)
		{
			if(other.GetComponent<controls>().superCharge < other.GetComponent<controls>().maxSuperCharge || other.GetComponent<controls>().bottleOpener)
			{
				other.GetComponent<controls>().superCharge += 5;
				
				if(other.GetComponent<controls>().superboost)
				{
					other.GetComponent<controls>().superCharge += 5;
				}
				
				source.PlayOneShot(deathSound);
				taken = true;
				Destroy(gameObject);
			}
		}
	}
	
	// Use this for initialization
	void Start () {
	
		source = GameObject.Find("Audio Source").audio;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	
	}
}
