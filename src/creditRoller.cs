/*
 * Scrolls the credits upward with the player's controls off and any ghost removed, then returns to
 * the main menu and removes itself.
 */
using UnityEngine;

public class creditRoller : MonoBehaviour {
	public Transform rollIt;
	/// <summary>
	/// The timer drops at 0.75 per second, so 78 lasts about 104 seconds.
	/// </summary>
	private float timer = 78.0f;
	// Use this for initialization
	void Start () {
		GameObject.Find("Player").GetComponent<controls>().drawcrosshair = false;
		if (GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().level == 7 && 
		    GameObject.Find("Menu").GetComponent<menuScript>().mode == 1) {
			GameObject.Find("Credits Victory Text").GetComponent<TextMesh>().text = "You (didn't really) win!";
		}
	}
	
	// Update is called once per frame
	void Update () {
		rollIt.localPosition += new Vector3(0,Time.deltaTime*0.75f,0);
		timer -= Time.deltaTime * 0.75f;
		// This runs every frame, so the controls stay off for the whole roll.
		GameObject.Find("Player").GetComponent<controls>().enabled = false;
		if (GameObject.Find("ghost(Clone)"))
        {
            Destroy(GameObject.Find("ghost(Clone)"));
        }
		if (timer < 0) {
            GameObject.Find("Menu").GetComponent<menuScript>().mainMenu = true;
            GameObject.Find("Menu").GetComponent<menuScript>().characterSelect = false;
            GameObject.Find("Menu").GetComponent<menuScript>().cleanAndLoad(false,true);
            timer = 100.0f;
			Destroy(gameObject);
		}
	}
}
