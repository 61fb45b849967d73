// Stand-in for the outside ragdoll helper that skeletonAI uses: a small working replacement.
using UnityEngine;

public class AdvancedRagdoll : MonoBehaviour {

	// Puts the ragdoll in the pose of the given transform: each child takes the local position and
	// rotation of the same-named child under it.
	public void SynchRagdollIn (Transform source) {
		Synch(transform, source);
	}

	void Synch (Transform ragdoll, Transform source) {
		foreach (Transform child in ragdoll) {
			Transform match = source.FindChild(child.name);
			if (match == null) continue;
			child.localPosition = match.localPosition;
			child.localRotation = match.localRotation;
			Synch(child, match);
		}
	}
}
