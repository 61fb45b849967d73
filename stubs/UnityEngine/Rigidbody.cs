// Stand-in for the Unity engine (UnityEngine.Rigidbody): plain velocity, gravity and spin, no physics engine.
namespace UnityEngine {

	public class Rigidbody : Component {
		Vector3 linearVelocity;
		bool gravity = true;
		float maxSpin = 7f;
		internal bool isKinematic;
		internal Vector3 angularVelocity;	// world axis, radians per second
		internal float mass = 1f;

		internal Rigidbody () {
		}

		public Vector3 velocity {
			get { return linearVelocity; }
			set { linearVelocity = value; }
		}

		public bool useGravity {
			get { return gravity; }
			set { gravity = value; }
		}

		public float maxAngularVelocity {
			get { return maxSpin; }
			set { maxSpin = value; }
		}

		// Pushes away from the point, weaker with distance; nothing beyond the radius.
		public void AddExplosionForce (float explosionForce, Vector3 explosionPosition, float explosionRadius) {
			Vector3 away = transform.position - explosionPosition;
			float dist = away.magnitude;
			if (dist > explosionRadius) return;
			Vector3 dir = dist > 1e-5f ? away / dist : Vector3.up;
			float falloff = explosionRadius > 0 ? 1f - dist / explosionRadius : 1f;
			linearVelocity = linearVelocity + dir * (explosionForce / Mass * falloff);
		}

		// Spin about a local axis.
		public void AddRelativeTorque (Vector3 torque) {
			angularVelocity = angularVelocity + Quaternion.Rotate(transform.rotation, torque) / Mass;
			CapSpin();
		}

		float Mass { get { return mass > 0 ? mass : 1f; } }

		internal void CapSpin () {
			float m = angularVelocity.magnitude;
			if (m > maxSpin && m > 0) angularVelocity = angularVelocity * (maxSpin / m);
		}
	}
}
