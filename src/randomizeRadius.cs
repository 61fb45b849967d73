/*
 * Drifts an object in its parent's space between random points on one of four arms chosen by
 * index, each arm at its own height. After a first wait of 2.5 to 5 seconds it eases toward its
 * target. When within 0.1 units, it picks a new point on the same arm and waits 5 to 10 seconds.
 */
using UnityEngine;

public class randomizeRadius : MonoBehaviour {
	
	private Transform myTransform;
	public int index;

	private Vector3 target;

	private float timer;

	// Use this for initialization
	void Start () {
		timer = Random.Range(2.5f, 5.0f);
		myTransform = transform;
		// An index outside 1 to 4 leaves the target at the local origin.
		switch (index) {
		case 1:
			target = new Vector3(0, 1, Random.Range(-2, -16));
			break;
		case 2:
			target = new Vector3(Random.Range(2, 16), 2, 0);
			break;
		case 3:
			target = new Vector3(0, 3, Random.Range(2, 16));
			break;
		case 4:
			target = new Vector3(Random.Range(-2, -16), 4, 0);
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		if (timer < 0) {
			myTransform.localPosition = Vector3.Lerp(myTransform.localPosition, target, Time.deltaTime);

			if ((myTransform.localPosition - target).magnitude < 0.1f) {
				timer = Random.Range(5, 10.0f);

				switch (index) {
				case 1:
					target = new Vector3(0, 1, Random.Range(-2.0f, -16.0f));
					break;
				case 2:
					target = new Vector3(Random.Range(2.0f, 16.0f), 2, 0);
					break;
				case 3:
					target = new Vector3(0, 3, Random.Range(2.0f, 16.0f));
					break;
				case 4:
					target = new Vector3(Random.Range(-2.0f, -16.0f), 4, 0);
					break;
				}
			}
		}
	}
}
