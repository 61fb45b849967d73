// Stand-in for the Unity engine (UnityEngine.Bounds): axis-aligned box, plain maths.
namespace UnityEngine {
	public struct Bounds {
		private Vector3 m_Center;
		private Vector3 m_Extents;

		internal Bounds(Vector3 center, Vector3 size) {
			m_Center = center;
			m_Extents = size * 0.5f;
		}

		// Half the size.
		public Vector3 extents {
			get { return m_Extents; }
			set { m_Extents = value; }
		}

		internal Vector3 center {
			get { return m_Center; }
			set { m_Center = value; }
		}

		internal Vector3 size {
			get { return m_Extents * 2f; }
			set { m_Extents = value * 0.5f; }
		}

		internal Vector3 min {
			get { return m_Center - m_Extents; }
			set { SetMinMax(value, max); }
		}

		internal Vector3 max {
			get { return m_Center + m_Extents; }
			set { SetMinMax(min, value); }
		}

		internal void SetMinMax(Vector3 min, Vector3 max) {
			m_Extents = (max - min) * 0.5f;
			m_Center = min + m_Extents;
		}

		// True when the two boxes overlap (touching counts).
		internal bool Intersects(Bounds other) {
			Vector3 lo = min;
			Vector3 hi = max;
			Vector3 olo = other.min;
			Vector3 ohi = other.max;
			return lo.x <= ohi.x && hi.x >= olo.x && lo.y <= ohi.y && hi.y >= olo.y && lo.z <= ohi.z && hi.z >= olo.z;
		}

		// Point clamped into the box.
		internal Vector3 ClosestPoint(Vector3 p) {
			Vector3 lo = min;
			Vector3 hi = max;
			return new Vector3(Mathf.Clamp(p.x, lo.x, hi.x), Mathf.Clamp(p.y, lo.y, hi.y), Mathf.Clamp(p.z, lo.z, hi.z));
		}

		internal float SqrDistance(Vector3 p) {
			return (ClosestPoint(p) - p).sqrMagnitude;
		}

		internal void Encapsulate(Vector3 p) {
			SetMinMax(Vector3.Min(min, p), Vector3.Max(max, p));
		}

		internal void Encapsulate(Bounds b) {
			Encapsulate(b.min);
			Encapsulate(b.max);
		}
	}
}
