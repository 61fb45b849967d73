/*
 * Swings this object about its local y axis by accelerating angle back toward zero at 100 degrees
 * per second squared. Beyond the starting angle plus one, speed is reset to head back.
 */
using UnityEngine;

public class pendulumAI : MonoBehaviour {
		
		private Transform myTransform;
		public float speed;
		public float angle;
		private float max;
		
		void Start () {
			myTransform = transform;
			max = angle+1f;
		}
		
		// Update is called once per frame
		void Update () {
			if(angle > 0){
			speed-=(Time.deltaTime*100);
			}
			if(angle < 0){
			speed+=(Time.deltaTime*100);
			}
			if(angle > max){
				speed = -0.1f;
			}
			if(angle < -max){
				speed = 0.1f;
			}
			angle += speed * Time.deltaTime;
			myTransform.localRotation = Quaternion.AngleAxis(angle, Vector3.up);
		}
	}
