// Stand-in for the Unity engine (UnityEngine.Collider and its kinds, CharacterController): plain boxes, no physics engine.
using System.Collections.Generic;

namespace UnityEngine {

	public class Collider : Component {
		static int nextId;

		internal int id = ++nextId;		// pair keys in Physics; a copy gets a new one
		bool isEnabled = true;
		bool trigger;
		PhysicMaterial mat;

		internal Collider () {
		}

		public bool enabled {
			get { return isEnabled; }
			set { isEnabled = value; }
		}

		public bool isTrigger {
			get { return trigger; }
			set { trigger = value; }
		}

		// Reading it when none is set makes an instance kept on this collider, as Unity does.
		public PhysicMaterial material {
			get {
				if (Object.IsNull(mat)) {
					mat = new PhysicMaterial();
					mat.name = "Default (Instance)";
				}
				return mat;
			}
			set { mat = value; }
		}

		// The world axis-aligned box.
		public Bounds bounds {
			get {
				Vector3 pos, scl;
				Quaternion rot;
				Physics.Pose(transform, out pos, out rot, out scl);
				return WorldBounds(pos, rot, scl);
			}
		}

		public Vector3 ClosestPointOnBounds (Vector3 position) {
			return bounds.ClosestPoint(position);
		}

		// The Rigidbody on this object or the nearest ancestor.
		internal Rigidbody attachedRigidbody {
			get {
				for (Transform t = transform; t != null; t = t.parentTransform) {
					Rigidbody rb = t.gameObject.GetComponent<Rigidbody>();
					if (rb != null) return rb;
				}
				return null;
			}
		}

		// World box from the object's pose; the base kind is a point.
		internal virtual Bounds WorldBounds (Vector3 pos, Quaternion rot, Vector3 scl) {
			return new Bounds(pos, Vector3.zero);
		}

		// Sphere colliders answer with their world sphere.
		internal virtual bool WorldSphere (Vector3 pos, Quaternion rot, Vector3 scl, out Vector3 center, out float radius) {
			center = pos;
			radius = 0;
			return false;
		}

		internal override void ResetForCopy () {
			id = ++nextId;
		}

		// The copy must not share the original's material instance.
		internal override void OnCloned (Component original, Dictionary<Object, Object> map) {
			if (!Object.IsNull(mat)) mat = mat.Copy();
		}

		// ---- shared shape helpers ----

		static float Abs (float f) {
			return f < 0 ? -f : f;
		}

		internal static float MaxAbs (float a, float b) {
			a = Abs(a);
			b = Abs(b);
			return a > b ? a : b;
		}

		// World AABB of a local box (center, half size) under the pose.
		internal static Bounds BoxBounds (Vector3 pos, Quaternion rot, Vector3 scl, Vector3 center, Vector3 half) {
			Vector3 c = pos + Quaternion.Rotate(rot, Vector3.Scale(scl, center));
			Vector3 e = new Vector3(Abs(scl.x) * half.x, Abs(scl.y) * half.y, Abs(scl.z) * half.z);
			if (rot.x != 0 || rot.y != 0 || rot.z != 0) {
				Vector3 r = Quaternion.Rotate(rot, Vector3.right);
				Vector3 u = Quaternion.Rotate(rot, Vector3.up);
				Vector3 f = Quaternion.Rotate(rot, Vector3.forward);
				e = new Vector3(
					Abs(r.x) * e.x + Abs(u.x) * e.y + Abs(f.x) * e.z,
					Abs(r.y) * e.x + Abs(u.y) * e.y + Abs(f.y) * e.z,
					Abs(r.z) * e.x + Abs(u.z) * e.y + Abs(f.z) * e.z);
			}
			return new Bounds(c, e * 2f);
		}

		// World AABB of a capsule along local axis (0 x, 1 y, 2 z).
		internal static Bounds CapsuleBounds (Vector3 pos, Quaternion rot, Vector3 scl, Vector3 center, float radius, float height, int axis) {
			Vector3 c = pos + Quaternion.Rotate(rot, Vector3.Scale(scl, center));
			float r, h;
			Vector3 dir;
			if (axis == 0) { r = radius * MaxAbs(scl.y, scl.z); h = height * Abs(scl.x); dir = Vector3.right; }
			else if (axis == 2) { r = radius * MaxAbs(scl.x, scl.y); h = height * Abs(scl.z); dir = Vector3.forward; }
			else { r = radius * MaxAbs(scl.x, scl.z); h = height * Abs(scl.y); dir = Vector3.up; }
			float seg = h * 0.5f - r;
			if (seg < 0) seg = 0;
			Vector3 a = Quaternion.Rotate(rot, dir);
			Vector3 e = new Vector3(Abs(a.x) * seg + r, Abs(a.y) * seg + r, Abs(a.z) * seg + r);
			return new Bounds(c, e * 2f);
		}
	}

	public class BoxCollider : Collider {
		Vector3 boxCenter;
		internal Vector3 size = Vector3.one;

		internal BoxCollider () {
		}

		public Vector3 center {
			get { return boxCenter; }
			set { boxCenter = value; }
		}

		internal override Bounds WorldBounds (Vector3 pos, Quaternion rot, Vector3 scl) {
			return BoxBounds(pos, rot, scl, boxCenter, size * 0.5f);
		}
	}

	public class SphereCollider : Collider {
		float sphereRadius = 0.5f;
		Vector3 sphereCenter;

		internal SphereCollider () {
		}

		public float radius {
			get { return sphereRadius; }
			set { sphereRadius = value; }
		}

		public Vector3 center {
			get { return sphereCenter; }
			set { sphereCenter = value; }
		}

		internal override bool WorldSphere (Vector3 pos, Quaternion rot, Vector3 scl, out Vector3 c, out float r) {
			c = pos + Quaternion.Rotate(rot, Vector3.Scale(scl, sphereCenter));
			r = sphereRadius * MaxAbs(MaxAbs(scl.x, scl.y), scl.z);
			return true;
		}

		internal override Bounds WorldBounds (Vector3 pos, Quaternion rot, Vector3 scl) {
			Vector3 c;
			float r;
			WorldSphere(pos, rot, scl, out c, out r);
			return new Bounds(c, new Vector3(r, r, r) * 2f);
		}
	}

	public class CapsuleCollider : Collider {
		internal float radius = 0.5f;
		internal float height = 2f;
		internal Vector3 center;
		internal int direction = 1;		// 0 x, 1 y, 2 z

		internal CapsuleCollider () {
		}

		internal override Bounds WorldBounds (Vector3 pos, Quaternion rot, Vector3 scl) {
			return CapsuleBounds(pos, rot, scl, center, radius, height, direction);
		}
	}

	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	// Moves by axis (y, then x, then z) and stops against static colliders' boxes.
	public class CharacterController : Collider {
		Vector3 ccCenter;
		float ccHeight = 2f;
		internal float radius = 0.5f;
		Vector3 lastVelocity;
		bool grounded;

		const float Eps = 1e-4f;

		internal CharacterController () {
		}

		public Vector3 center {
			get { return ccCenter; }
			set { ccCenter = value; }
		}

		public float height {
			get { return ccHeight; }
			set { ccHeight = value; }
		}

		public Vector3 velocity { get { return lastVelocity; } }

		public bool isGrounded { get { return grounded; } }

		internal override Bounds WorldBounds (Vector3 pos, Quaternion rot, Vector3 scl) {
			return CapsuleBounds(pos, rot, scl, ccCenter, radius, ccHeight, 1);
		}

		internal override void ResetForCopy () {
			base.ResetForCopy();
			lastVelocity = Vector3.zero;
			grounded = false;
		}

		public CollisionFlags Move (Vector3 motion) {
			Transform t = transform;
			Vector3 start = t.position;
			CollisionFlags flags = CollisionFlags.None;
			Vector3 done = motion;
			if (enabled && owner.Live && owner.activeInHierarchy) {
				Bounds b = bounds;
				Bounds end = b;
				end.center = b.center + motion;
				Bounds swept = b;
				swept.Encapsulate(end);
				List<Bounds> blockers = Physics.Blockers(this, swept);
				done = Vector3.zero;
				for (int pass = 0; pass < 3; pass++) {
					int axis = pass == 0 ? 1 : (pass == 1 ? 0 : 2);
					float d = Get(motion, axis);
					if (d == 0) continue;
					float allowed = Limit(b, blockers, axis, d);
					if (allowed != d) {
						if (axis == 1) flags |= d < 0 ? CollisionFlags.Below : CollisionFlags.Above;
						else flags |= CollisionFlags.Sides;
					}
					Vector3 step = Vector3.zero;
					Set(ref step, axis, allowed);
					b.center = b.center + step;
					done = done + step;
				}
			}
			t.position = start + done;
			grounded = (flags & CollisionFlags.Below) != 0;
			lastVelocity = Time.deltaTime > 0 ? done / Time.deltaTime : Vector3.zero;
			return flags;
		}

		// How far the box may go along the axis before it touches a blocker; a blocker already
		// overlapped before the move does not stop it.
		static float Limit (Bounds b, List<Bounds> blockers, int axis, float d) {
			Vector3 lo = b.min, hi = b.max;
			float allowed = d;
			for (int i = 0; i < blockers.Count; i++) {
				Bounds o = blockers[i];
				Vector3 olo = o.min, ohi = o.max;
				if (!Across(lo, hi, olo, ohi, axis)) continue;
				float blo = Get(lo, axis), bhi = Get(hi, axis);
				if (d > 0) {
					float front = Get(olo, axis);
					if (bhi > front + Eps || bhi + d <= front + Eps) continue;
					if (front - bhi < allowed) allowed = front - bhi;
				} else {
					float front = Get(ohi, axis);
					if (blo < front - Eps || blo + d >= front - Eps) continue;
					if (front - blo > allowed) allowed = front - blo;
				}
			}
			return allowed;
		}

		// The boxes overlap (more than a hair) on the two axes other than this one.
		static bool Across (Vector3 lo, Vector3 hi, Vector3 olo, Vector3 ohi, int axis) {
			if (axis != 0 && (lo.x >= ohi.x - Eps || hi.x <= olo.x + Eps)) return false;
			if (axis != 1 && (lo.y >= ohi.y - Eps || hi.y <= olo.y + Eps)) return false;
			if (axis != 2 && (lo.z >= ohi.z - Eps || hi.z <= olo.z + Eps)) return false;
			return true;
		}

		internal static float Get (Vector3 v, int axis) {
			return axis == 0 ? v.x : (axis == 1 ? v.y : v.z);
		}

		internal static void Set (ref Vector3 v, int axis, float value) {
			if (axis == 0) v.x = value;
			else if (axis == 1) v.y = value;
			else v.z = value;
		}
	}
}
