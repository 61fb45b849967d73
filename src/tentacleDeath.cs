using UnityEngine;

/// <summary>
/// Hides a tentacle once its own health runs out.
/// </summary>
public class tentacleDeath : MonoBehaviour {

	health myHealth;

	// Use this for initialization
	void Start () {
		myHealth = GetComponent<health>();
	}
	
	// Update is called once per frame
	void Update () {
		if(myHealth.currentHealth <= 0)	{	gameObject.SetActive(false); 	}
	}
}
