/*
 * Eases the object's scale toward (1,1,1) each frame while the length of the scale vector stays
 * under 3.
 */
using UnityEngine;

public class bulletGrow : MonoBehaviour {
	Transform myTransform;
	
	void Start () {
		myTransform = transform;
	}
	
	void Update () {
		if(myTransform.localScale.magnitude<3){
		myTransform.localScale = Vector3.Lerp(myTransform.localScale, new Vector3(1,1,1), Time.deltaTime*50);}
	}
}
