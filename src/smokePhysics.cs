using UnityEngine;

/// <summary>
/// Extra downward pull of 3 units/s² on the smoke, added on top of normal physics.
/// </summary>
public class smokePhysics : MonoBehaviour {
private Rigidbody myBody;

	// Use this for initialization
	void Start () {
		myBody=rigidbody;
		
	}
	
	// Update is called once per frame
	void Update ()
	{	//not enough gravity in this game
		myBody.velocity-=new Vector3(0,Time.deltaTime*3,0);
	}
}
