/*
 * Spins every transform in guns about its local up axis each frame, at speed degrees per second.
 */
using UnityEngine;

public class gunRotator : MonoBehaviour
{
	public bool noPause = false;
	public Transform[] guns;
	void Start () {
	
	}
	
	float deltatime = 0;
	float currentFrame = 0;
	float lastFrame = 0;
	int reverse = 0;
	public float speed = 50;
	void Update ()
	{
		if(noPause){
			// The unscaled clock keeps the guns turning while Time.timeScale is zero; because
			// lastFrame starts at 0, the first delta spans all time since startup.
			currentFrame = Time.realtimeSinceStartup;
			deltatime = currentFrame - lastFrame;
			lastFrame = currentFrame;
		
			
			for(int i=0;i<guns.Length;i++){
				guns[i].localRotation *= Quaternion.AngleAxis (speed*deltatime, Vector3.up);
			}
		} else{
			for(int i=0;i<guns.Length;i++){
				guns[i].localRotation *= Quaternion.AngleAxis (speed*Time.deltaTime, Vector3.up);
			}
		}
		
		

	}
}
