using UnityEngine;

public class doorLocker : MonoBehaviour {

	public roomData daddy;
	private bool locked;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerStay(Collider other)
	{
		if(!locked)
		
		{
			if(other.tag=="Player")
			{
				// Doors shut the first time the player stands in the trigger. Nothing here unlocks
				// them again.
				daddy.shutDoors();
				locked = true;
			}
			
		}
	}
}
