using UnityEngine;

public class velocity : MonoBehaviour
{
		public Vector3 vel;
		public float gravity = 20;
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Gravity 20 lowers vertical speed by 10 over half a second.
				if (gravity != 0) {
					vel -= new Vector3(0,gravity*Time.deltaTime,0);
				}
				transform.position += vel * Time.deltaTime;
		}
}
