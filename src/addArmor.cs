using UnityEngine;

/// <summary>
/// Adds one armour point on every touch, with no upper limit.
/// </summary>
public class addArmor : MonoBehaviour {
	
	public AudioClip deathSound;
	private AudioSource source;

	void OnTriggerEnter(Collider other)
	{
		if(other.name == "Player")
		{
			other.GetComponent<health>().armor++;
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
