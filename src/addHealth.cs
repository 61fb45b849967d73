using UnityEngine;

/// <summary>
/// Adds one health when below maxHealth, or always when limitHealth is off.
/// </summary>
public class addHealth : MonoBehaviour {
	
	public AudioClip deathSound;
	
	private AudioSource source;
	bool taken;	// Destroy waits for the frame's end; stay and enter may both come first

	void OnTriggerEnter(Collider other)
	{
		if(other.name == "Player" && !taken)
		{
			if(other.GetComponent<health>().currentHealth < other.GetComponent<health>().maxHealth || !other.GetComponent<health>().limitHealth)
			{
				other.GetComponent<health>().currentHealth++;
				source.PlayOneShot(deathSound);
				taken = true;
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
		if(other.name == "Player" && !taken)
		{
			if(other.GetComponent<health>().currentHealth < other.GetComponent<health>().maxHealth || !other.GetComponent<health>().limitHealth)
			{
				other.GetComponent<health>().currentHealth++;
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
