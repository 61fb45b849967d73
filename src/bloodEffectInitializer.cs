/*
 * At start, gives each direct child that has a rigidbody a random velocity, with each axis within
 * plus or minus explodeyNess.
 */
using UnityEngine;

public class bloodEffectInitializer : MonoBehaviour {
public float explodeyNess;

	void Start () {
		foreach(Transform child in transform){
			if(child.rigidbody){child.rigidbody.velocity = new Vector3(Random.Range(-explodeyNess, explodeyNess), Random.Range(-explodeyNess, explodeyNess), Random.Range(-explodeyNess, explodeyNess));}
		}
	}

	void Update () {
	
	}
}
