using UnityEngine;

public class pistolOrCoat : MonoBehaviour {
	
	//this is starter class for pistol guys. runs every instantiation
	public GameObject pistol, coat;
	
	// Use this for initialization
	void Start () 
	{
		// Even odds keep the coat. Otherwise the pistol stays unless the player's alt gun is "Hanz
		// Pistol", in which case the coat is kept anyway.
		if(Random.Range(0, 2) == 0)
			Destroy(pistol);
		else if(GameObject.Find("Player").GetComponent<controls>().myAltGun != "Hanz Pistol")
			Destroy(coat);
		else
			Destroy(pistol);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
