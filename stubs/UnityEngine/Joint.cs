// Stand-in for the Unity engine (UnityEngine.Joint, HingeJoint, JointMotor, PhysicMaterial): values only, no physics engine.
namespace UnityEngine {

	// A body with a joint is held where it is (see Physics.Simulate).
	public class Joint : Component {
		internal Joint () {
		}
	}

	public class HingeJoint : Joint {
		JointMotor hingeMotor;

		internal HingeJoint () {
		}

		public JointMotor motor {
			get { return hingeMotor; }
			set { hingeMotor = value; }
		}
	}

	public struct JointMotor {
		float velocity;

		public float targetVelocity {
			get { return velocity; }
			set { velocity = value; }
		}
	}

	public enum PhysicMaterialCombine { Average = 0, Minimum = 2, Multiply = 1, Maximum = 3 }

	public class PhysicMaterial : Object {
		float bounce;
		PhysicMaterialCombine combine = PhysicMaterialCombine.Average;

		internal PhysicMaterial () {
		}

		public float bounciness {
			get { return bounce; }
			set { bounce = value; }
		}

		public PhysicMaterialCombine bounceCombine {
			get { return combine; }
			set { combine = value; }
		}

		internal PhysicMaterial Copy () {
			return (PhysicMaterial)MemberwiseClone();
		}
	}
}
