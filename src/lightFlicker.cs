/*
 * Randomly varies a light on a countdown. Each time the timer drops below zero, it may toggle the
 * light and pick intensity, color and range between the paired fields, then waits a random
 * interval between minFlickerSpeed and maxFlickerSpeed.
 */
using UnityEngine;

public class lightFlicker : MonoBehaviour {

	public bool randColor;
	public bool randBrightness;
	public bool flicker;
	public bool randRange;
	
	public Color C1;
	public Color C2;

	public float B1;
	public float B2;

	public float R1;
	public float R2;
	
	public float minFlickerSpeed;
	public float maxFlickerSpeed;
	
	float timer;

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		if(timer < 0){
			if(flicker){
				light.enabled = !light.enabled;
			}
			if(randBrightness){
				light.intensity = Random.Range(B1,B2);
			}
			if(randColor){
				// Each channel is drawn separately between C1's and C2's.
				light.color = new Color(Random.Range(C1.r,C2.r),Random.Range(C1.g,C2.g),Random.Range(C1.b,C2.b));
			}
			if(randRange){
				light.range = Random.Range(R1,R2);
			}
			timer = Random.Range(minFlickerSpeed,maxFlickerSpeed);
		}
	}
}
