/*
 * Animates a scattered skeleton back together and replaces it with a live one. Start records each
 * piece's pose. When GO is set, the first frame removes the pieces' rigidbodies, records where
 * they now lie, and adds one to the necromancer room's enemies count. Later frames slerp every
 * piece back to its recorded pose. Once amount reaches 1, a new skeleton is spawned with this
 * skeletonID and marked ressurected, and this object is destroyed.
 */
using UnityEngine;

public class reassemble : MonoBehaviour {
	public Transform[] pieces;

	private Vector3[] startingPositions;
	private Vector3[] endingPositions;
	private Quaternion[] startingRotations;
	private Quaternion[] endingRotations;

	public GameObject original;

	public int skeletonID;

	private float amount = 0;

	public bool GO = false;

	private bool startedAssembly;
	
	// Use this for initialization
	void Start () {
		startingPositions = new Vector3[pieces.Length];
		startingRotations = new Quaternion[pieces.Length];

		endingPositions = new Vector3[pieces.Length];
		endingRotations = new Quaternion[pieces.Length];

		for (int i = 0; i < pieces.Length; i++) {
			startingPositions[i] = pieces[i].position;
			startingRotations[i] = pieces[i].rotation;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (GO) {
			if (!startedAssembly) {
				for (int i = 0; i < pieces.Length; i++) {
					Destroy(pieces[i].GetComponent<Rigidbody>());
					endingPositions[i] = pieces[i].position;
					endingRotations[i] = pieces[i].rotation;
				}
				startedAssembly = true;
				GameObject.Find("Boss Room 1-5 Necromancer(Clone)").GetComponent<roomData>().enemies += 1;
			} else {
				for (int i = 0; i < pieces.Length; i++) {

					pieces[i].position = Vector3.Slerp(endingPositions[i], startingPositions[i], amount);
					pieces[i].rotation = Quaternion.Slerp(endingRotations[i], startingRotations[i], amount);
					// amount rises once per piece per frame, so with 10 pieces the blend finishes
					// in about one second.
					amount += Time.deltaTime / 10;
				}

				if (amount >= 1) {
					GameObject newSkeleton = Instantiate(original, transform.position, transform.rotation) as GameObject;
					newSkeleton.GetComponent<skeletonAI>().skeletonID = skeletonID;
					newSkeleton.GetComponent<skeletonAI>().ressurected = true;
					Destroy(gameObject);
				}
			}
		}
	}
}
