/*
 * Coin pickup: adds one to the Player's money, sets the moneybags achievement once money passes
 * 1000, plays the shared sound and destroys itself.
 */
using UnityEngine;

public class addMoney : MonoBehaviour {
	
	public AudioClip deathSound;
	
	private AudioSource source;

	void OnTriggerEnter(Collider other)
	{
		if(other.name == "Player")
		{
			other.GetComponent<controls>().money++;
			
			if(other.GetComponent<controls>().money > 1000)
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().moneybags = true;
			}
			
			// Re-finds the shared source if the cached one is gone; Play restarts the single clip
			// rather than layering sounds.
			if(source)
			{
				source.clip = deathSound;
				source.Play();
			}
			else
			{
				source = GameObject.Find("Audio Source").audio;
				source.clip = deathSound;
				source.Play();
			}
			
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
