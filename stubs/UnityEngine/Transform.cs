// Stand-in for the Unity engine (UnityEngine.Transform): a real parent/child hierarchy with local and
// world position, rotation and scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Transform : Component, IEnumerable {
		internal Vector3 localPos;
		internal Quaternion localRot = Quaternion.identity;
		internal Vector3 localScl = Vector3.one;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		internal Transform () {
		}

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }

		internal Vector3 lossyScale {
			get { return parentTransform == null ? localScl : Vector3.Scale(parentTransform.lossyScale, localScl); }
		}

		public Vector3 position {
			get { return parentTransform == null ? localPos : parentTransform.TransformPoint(localPos); }
			set { localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 forward {
			get { return Quaternion.Rotate(rotation, Vector3.forward); }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public Vector3 right {
			get { return Quaternion.Rotate(rotation, Vector3.right); }
			set { rotation = Quaternion.FromToRotation(Vector3.right, value); }
		}

		public Vector3 up {
			get { return Quaternion.Rotate(rotation, Vector3.up); }
			set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
		}

		// Setting the parent keeps the world position, rotation and scale, as Unity 4 does.
		public Transform parent {
			get { return parentTransform; }
			set {
				if (value == parentTransform) return;
				Vector3 pos = position;
				Quaternion rot = rotation;
				Vector3 scl = lossyScale;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) {
					value.children.Add(this);
					gameObject.isAsset = value.gameObject.isAsset;
				}
				position = pos;
				rotation = rot;
				Vector3 ps = value == null ? Vector3.one : value.lossyScale;
				localScl = new Vector3(Div(scl.x, ps.x), Div(scl.y, ps.y), Div(scl.z, ps.z));
				if (value != null && gameObject.activeInHierarchy && !gameObject.isAsset) gameObject.AwakeTree();
			}
		}

		static float Div (float a, float b) {
			return b == 0 ? a : a / b;
		}

		public Transform root {
			get {
				Transform t = this;
				while (t.parentTransform != null) t = t.parentTransform;
				return t;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) {
			return children[index];
		}

		// Direct children by name, or a path such as "Room Physics/Bottom"; inactive ones too.
		public Transform FindChild (string name) {
			Transform t = this;
			foreach (string part in name.Split('/')) {
				Transform next = null;
				foreach (Transform child in t.children)
					if (!child.destroyed && child.gameObject.name == part) { next = child; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		public Vector3 TransformDirection (Vector3 direction) {
			return Quaternion.Rotate(rotation, direction);
		}

		public Vector3 TransformDirection (float x, float y, float z) {
			return TransformDirection(new Vector3(x, y, z));
		}

		internal Vector3 TransformPoint (Vector3 p) {
			return position + Quaternion.Rotate(rotation, Vector3.Scale(lossyScale, p));
		}

		internal Vector3 InverseTransformPoint (Vector3 p) {
			Vector3 local = Quaternion.Rotate(Quaternion.Inverse(rotation), p - position);
			Vector3 s = lossyScale;
			return new Vector3(Div(local.x, s.x), Div(local.y, s.y), Div(local.z, s.z));
		}

		internal bool IsChildOf (Transform other) {
			for (Transform t = this; t != null; t = t.parentTransform)
				if (t == other) return true;
			return false;
		}

		/// <summary>
		/// Enumerates a snapshot, so reparenting or destroying children inside a foreach still
		/// visits every child. Unity's live enumerator skips some in that case.
		/// </summary>
		public IEnumerator GetEnumerator () {
			return children.ToArray().GetEnumerator();
		}
	}
}
