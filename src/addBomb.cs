/*
 * Bomb pickup: adds one bomb to the Player's controls, plays the shared sound and destroys itself.
 */
using UnityEngine;

public class addBomb : MonoBehaviour {
	
	public AudioClip deathSound;
	
	private AudioSource source;

	void OnTriggerEnter(Collider other)
	{
		if(other.name == "Player")
		{
			other.GetComponent<controls>().bombs++;
			
			// Exact match, so the flag is set only when this pickup brings the count to 69.
			if(other.GetComponent<controls>().bombs == 69)
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().hehHehHeh = true;
			}
			
			source.PlayOneShot(deathSound);
			Destroy(gameObject);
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
