using UnityEngine;

public class spinningKnife : MonoBehaviour {
Transform myTransform;

	// Use this for initialization
	void Start ()
	{
		myTransform=transform;
		
	}
	
	// Update is called once per frame
	void Update ()
	{	
	// Spins at 1000 degrees per second about local X, independent of frame rate.
	myTransform.localRotation*=Quaternion.AngleAxis(-1000*Time.deltaTime,Vector3.right);
		
	}
}
