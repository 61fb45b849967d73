/*
 * A tossed coin waits until it has almost stopped below a height of 4, then after one second reads
 * which way its forward axis points. Facing up, it raises the Player's health, armor, fire rate,
 * damage and speed; facing down, it lowers max health by 3. Either way it shows a two-line popup
 * under the GUI Camera and destroys itself.
 */
using UnityEngine;

public class coinofFate : MonoBehaviour {
	private bool landed = false;
	private Rigidbody myBody;
	private Transform myTransform;
	private float decideTimer;
	public GameObject itemName;
	public GameObject itemEffect;
	// Use this for initialization
	void Start () {
		myBody = rigidbody;
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (!landed) {
			// Speed alone is not enough, because a coin at the top of its arc is also briefly
			// slow; the height check rules that case out.
			if (myBody.velocity.magnitude < 0.1f) {
				if (myTransform.position.y < 4.0f) {
					landed = true;
					decideTimer = 1.0f;
				}
			}
		} else  {
			decideTimer -= Time.deltaTime;
			if (decideTimer < 0.0f) {
				// On its edge (forward.y between -0.5 and 0.5), neither branch fires, and the
				// negative timer makes this check run again every frame until the coin tips over.
				if (myTransform.forward.y > 0.5f) {
					GameObject.Find("Player").GetComponent<health>().maxHealth += 2.0f;
					GameObject.Find("Player").GetComponent<health>().armor += 2.0f;
					GameObject.Find("Player").GetComponent<controls>().rateOfFire += 0.15f;
					GameObject.Find("Player").GetComponent<controls>().damage += 0.15f;
					GameObject.Find("Player").GetComponent<controls>().speed += 2.0f;
					spawnItemPopup("Good Luck","All stats up!");
					Destroy(gameObject);
				}
				if (myTransform.forward.y < -0.5f) {
					GameObject.Find("Player").GetComponent<health>().maxHealth -= 3.0f;
					spawnItemPopup("Bad Luck","Health down");
					Destroy(gameObject);
				}
			}
		}
	}
	/// <summary>
	/// The itemName and itemEffect prefabs need a TextMesh. Both are placed 3 units in front of the
	/// GUI Camera, with the title 0.5 above the effect line.
	/// </summary>
	void spawnItemPopup(string theName,string theEffect) {
		GameObject itemMessageText = Instantiate(itemName) as GameObject;
		itemMessageText.transform.parent = GameObject.Find("GUI Camera").transform;
		itemMessageText.transform.localPosition = new Vector3(0,1.0f,3);
		itemMessageText.transform.localRotation = Quaternion.identity;
		itemMessageText.GetComponent<TextMesh>().text = theName;
		
		GameObject itemMessageEffectText = Instantiate(itemEffect) as GameObject;
		itemMessageEffectText.transform.parent = GameObject.Find("GUI Camera").transform;
		itemMessageEffectText.transform.localPosition = new Vector3(0,0.5f,3);
		itemMessageEffectText.transform.localRotation = Quaternion.identity;
		itemMessageEffectText.GetComponent<TextMesh>().text = theEffect;
	}
}
