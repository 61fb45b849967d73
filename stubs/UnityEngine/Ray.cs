// Stand-in for the Unity engine (UnityEngine.Ray): plain maths, no rendering.
namespace UnityEngine {
	public struct Ray {
		private Vector3 m_Origin;
		private Vector3 m_Direction;

		internal Ray(Vector3 origin, Vector3 direction) {
			m_Origin = origin;
			m_Direction = direction.normalized;
		}

		internal Vector3 origin {
			get { return m_Origin; }
			set { m_Origin = value; }
		}

		// Always kept unit length.
		internal Vector3 direction {
			get { return m_Direction; }
			set { m_Direction = value.normalized; }
		}
	}
}
