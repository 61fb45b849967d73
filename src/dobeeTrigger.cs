using UnityEngine;

/// <summary>
/// Sets the boss's publicArea from whatever collider enters, and to 2 when it leaves.
/// </summary>
public class dobeeTrigger : MonoBehaviour {
	public int area;

	public dobeeAI daddy;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnTriggerEnter(Collider other) {
		daddy.publicArea = area;
	}

	private void OnTriggerExit(Collider other) {
		daddy.publicArea = 2;
	}
}
