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

		internal bool Contains(Vector3 p) {
			Vector3 lo = min;
			Vector3 hi = max;
			return p.x >= lo.x && p.x <= hi.x && p.y >= lo.y && p.y <= hi.y && p.z >= lo.z && p.z <= hi.z;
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

		// Slab test; distance 0 when the origin is inside.
		internal bool IntersectRay(Ray ray, out float distance) {
			distance = 0f;
			Vector3 o = ray.origin;
			Vector3 d = ray.direction;
			if (Contains(o)) {
				return true;
			}
			Vector3 lo = min;
			Vector3 hi = max;
			float tmin = float.NegativeInfinity;
			float tmax = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float oi = i == 0 ? o.x : (i == 1 ? o.y : o.z);
				float di = i == 0 ? d.x : (i == 1 ? d.y : d.z);
				float li = i == 0 ? lo.x : (i == 1 ? lo.y : lo.z);
				float hi_ = i == 0 ? hi.x : (i == 1 ? hi.y : hi.z);
				if (System.Math.Abs(di) < 1e-12f) {
					// parallel to this slab: must already be inside it
					if (oi < li || oi > hi_) {
						return false;
					}
					continue;
				}
				float t1 = (li - oi) / di;
				float t2 = (hi_ - oi) / di;
				if (t1 > t2) {
					float tmp = t1;
					t1 = t2;
					t2 = tmp;
				}
				if (t1 > tmin) tmin = t1;
				if (t2 < tmax) tmax = t2;
				if (tmin > tmax) {
					return false;
				}
			}
			if (tmax < 0f) {
				return false;
			}
			distance = tmin > 0f ? tmin : 0f;
			return true;
		}
	}
}
