using UnityEngine;

/// <summary>
/// Adds one health when below maxHealth, or always when limitHealth is off.
/// </summary>
public class addHealth : MonoBehaviour {
	
	public AudioClip deathSound;
	
	private AudioSource source;

	void OnTriggerEnter(Collider other)
	{
		if(other.name == "Player")
		{
			if(other.GetComponent<health>().currentHealth < other.GetComponent<health>().maxHealth || !other.GetComponent<health>().limitHealth)
			{
				other.GetComponent<health>().currentHealth++;
				source.PlayOneShot(deathSound);
				Destroy(gameObject);
			}
		}
	}
	
	/// <summary>
	/// Lets a pickup touched at full health be taken later, once health drops, without leaving and
	/// re-entering.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if(other.name == "Player")
		{
			if(other.GetComponent<health>().currentHealth < other.GetComponent<health>().maxHealth || !other.GetComponent<health>().limitHealth)
			{
				other.GetComponent<health>().currentHealth++;
				source.PlayOneShot(deathSound);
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
