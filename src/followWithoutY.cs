/*
 * Copies the target's x and z position and its yaw onto this object, each only when its flag is
 * set, keeping this object's own height.
 */
using UnityEngine;

public class followWithoutY : MonoBehaviour {

	public bool move;
	public bool rotate;
	
	public Transform target;
	
	private Transform myTransform;
	
	void Start () {
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if(target){
			if(move){
		myTransform.position = new Vector3(target.position.x, myTransform.position.y, target.position.z);
			}
			if(rotate){
		myTransform.rotation = Quaternion.AngleAxis(target.rotation.eulerAngles.y, Vector3.up);
			}
		}
	}
}
