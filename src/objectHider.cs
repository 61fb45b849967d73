using UnityEngine;

public class objectHider : MonoBehaviour {
	
	public float life;
	private float time;
	
	// Use this for initialization
	void Start () {
		time = life;
	}
	
	// Update is called once per frame
	void Update () {
		time -= Time.deltaTime;
		// Moves the object far away instead of destroying it. The timer is then reset to 1000
		// seconds so the move is not repeated every frame.
		if(time < 0){
		transform.position = new Vector3(-1000.0f, -1000.0f, -1000.0f);
			time = 1000.0f;
		}
	}
}
