/*
 * Every fireRate seconds, spawns the arrow prefab at this transform and launches its child named
 * Nasty Arrow along this object's up axis at the given power.
 */
using UnityEngine;

public class fireArrows : MonoBehaviour {
	
	public float fireRate;
	public float power;
	public GameObject arrow;
	private Transform myTransform;
	
	public float timer;
	
	// Use this for initialization
	void Start () {
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		
		if(timer<0f)
		{
			timer = fireRate;
			GameObject tempArrow = Instantiate(arrow,myTransform.position,myTransform.rotation) as GameObject;
			
			tempArrow.transform.FindChild("Nasty Arrow").rigidbody.velocity = myTransform.up * power;
		}
	}
}
