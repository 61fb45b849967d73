/*
 * A pickup that returns the trident on contact with the Player: it sets hasTrident and shows the
 * sickle or trident model when that is the current gun and usingMain is set, then destroys itself.
 * Leaving the band y -20 to 20 also returns the trident.
 */
using UnityEngine;

public class iAmTrident : MonoBehaviour {

	Transform myTransform;

	void Start () {
		myTransform = transform;
	}
	
	void OnTriggerEnter (Collider other) {
		if(other.tag=="Player"){
				if(other.GetComponent<controls>().myGun=="Sickle"){
					if(other.GetComponent<controls>().usingMain){
					other.gameObject.GetComponent<controls>().sickle.gameObject.SetActive(true);}
				}
				if(other.GetComponent<controls>().myGun=="Trident"){
					if(other.GetComponent<controls>().usingMain){
					other.gameObject.GetComponent<controls>().trident.gameObject.SetActive(true);
					}
					// The trident's local position is reset even when the model is not shown.
					other.gameObject.GetComponent<controls>().trident.localPosition = new Vector3(0.709787f, -0.2935836f, 1.55205f);
				}
			other.gameObject.GetComponent<controls>().hasTrident = true;
			Destroy (gameObject);
			}
	}
	
	void Update () {
		if(myTransform.position.y < -20 || myTransform.position.y > 20){
			GameObject.Find("Player").GetComponent<controls>().hasTrident = true;
			Destroy(gameObject);
		}
	}
}
