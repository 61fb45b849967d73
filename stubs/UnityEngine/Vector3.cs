// Stand-in for the Unity engine (UnityEngine.Vector3): plain maths, no rendering.
namespace UnityEngine {
	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		// Length of the vector.
		public float magnitude {
			get { return (float)System.Math.Sqrt((double)x * x + (double)y * y + (double)z * z); }
		}

		internal float sqrMagnitude {
			get { return x * x + y * y + z * z; }
		}

		// Unit vector in the same direction; zero when too short.
		public Vector3 normalized {
			get {
				float m = magnitude;
				if (m > 1e-5f) {
					return this / m;
				}
				return zero;
			}
		}

		// Makes this vector unit length (or zero when too short).
		public void Normalize() {
			this = normalized;
		}

		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
		public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }
		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }
		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		internal static Vector3 down { get { return new Vector3(0f, -1f, 0f); } }
		internal static Vector3 left { get { return new Vector3(-1f, 0f, 0f); } }
		internal static Vector3 back { get { return new Vector3(0f, 0f, -1f); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator -(Vector3 a) {
			return new Vector3(-a.x, -a.y, -a.z);
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator *(float d, Vector3 a) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator /(Vector3 a, float d) {
			return new Vector3(a.x / d, a.y / d, a.z / d);
		}

		// Equal when the difference is tiny (as Unity does).
		public static bool operator ==(Vector3 a, Vector3 b) {
			return (a - b).sqrMagnitude < 9.99999944E-11f;
		}

		public static bool operator !=(Vector3 a, Vector3 b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			if (!(other is Vector3)) {
				return false;
			}
			Vector3 v = (Vector3)other;
			return x.Equals(v.x) && y.Equals(v.y) && z.Equals(v.z);
		}

		public override int GetHashCode() {
			return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2);
		}

		public override string ToString() {
			System.IFormatProvider inv = System.Globalization.CultureInfo.InvariantCulture;
			return "(" + x.ToString("F1", inv) + ", " + y.ToString("F1", inv) + ", " + z.ToString("F1", inv) + ")";
		}

		// Linear interpolation, t clamped to 0..1.
		public static Vector3 Lerp(Vector3 from, Vector3 to, float t) {
			t = Mathf.Clamp01(t);
			return new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
		}

		public static float Distance(Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}

		// Mirror a direction about a plane with the given normal.
		public static Vector3 Reflect(Vector3 inDirection, Vector3 inNormal) {
			return -2f * Dot(inNormal, inDirection) * inNormal + inDirection;
		}

		// Spherical interpolation of direction, linear of length; t clamped.
		public static Vector3 Slerp(Vector3 from, Vector3 to, float t) {
			t = Mathf.Clamp01(t);
			float ma = from.magnitude;
			float mb = to.magnitude;
			if (ma < 1e-5f || mb < 1e-5f) {
				return Lerp(from, to, t);
			}
			Vector3 a = from / ma;
			Vector3 b = to / mb;
			float len = ma + (mb - ma) * t;
			double d = Dot(a, b);
			if (d > 1.0) d = 1.0;
			if (d < -1.0) d = -1.0;
			Vector3 dir;
			if (d > 0.9999) {
				// nearly parallel: plain lerp of directions
				dir = Lerp(a, b, t).normalized;
			} else if (d < -0.9999) {
				// opposite: turn about any axis perpendicular to a
				Vector3 axis = Cross(a, right);
				if (axis.sqrMagnitude < 1e-6f) {
					axis = Cross(a, up);
				}
				dir = Quaternion.Rotate(Quaternion.AngleAxis(180f * t, axis), a);
			} else {
				double theta = System.Math.Acos(d);
				double s = System.Math.Sin(theta);
				float wa = (float)(System.Math.Sin((1.0 - t) * theta) / s);
				float wb = (float)(System.Math.Sin(t * theta) / s);
				dir = a * wa + b * wb;
			}
			return dir.normalized * len;
		}

		internal static float Dot(Vector3 a, Vector3 b) {
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		internal static Vector3 Cross(Vector3 a, Vector3 b) {
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		// Componentwise product.
		internal static Vector3 Scale(Vector3 a, Vector3 b) {
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		internal static Vector3 Min(Vector3 a, Vector3 b) {
			return new Vector3(System.Math.Min(a.x, b.x), System.Math.Min(a.y, b.y), System.Math.Min(a.z, b.z));
		}

		internal static Vector3 Max(Vector3 a, Vector3 b) {
			return new Vector3(System.Math.Max(a.x, b.x), System.Math.Max(a.y, b.y), System.Math.Max(a.z, b.z));
		}

		// Angle in degrees between two directions (0..180).
		internal static float Angle(Vector3 from, Vector3 to) {
			float d = Mathf.Clamp(Dot(from.normalized, to.normalized), -1f, 1f);
			return (float)(System.Math.Acos(d) * 180.0 / System.Math.PI);
		}
	}
}
