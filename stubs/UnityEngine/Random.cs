// Stand-in for the Unity engine (UnityEngine.Random): seeded System.Random, no native code.
namespace UnityEngine {
	public sealed class Random {
		private const int DefaultSeed = 0;
		private static int s_Seed = DefaultSeed;
		private static System.Random s_Rng = new System.Random(DefaultSeed);

		internal Random() {
		}

		// Setting the seed restarts the sequence.
		internal static int seed {
			get { return s_Seed; }
			set {
				s_Seed = value;
				s_Rng = new System.Random(value);
			}
		}

		// Back to the default seed, so a fresh world repeats.
		internal static void Reset() {
			seed = DefaultSeed;
		}

		// min..max-1; min when max <= min.
		public static int Range(int min, int max) {
			if (max <= min) {
				return min;
			}
			return s_Rng.Next(min, max);
		}

		// Uniform in [min, max], both ends included.
		public static float Range(float min, float max) {
			int next = s_Rng.Next(0, int.MaxValue); // 0 .. int.MaxValue-1
			double u = next / (double)(int.MaxValue - 1);
			return min + (max - min) * (float)u;
		}

		// Uniform random unit vector.
		public static Vector3 onUnitSphere {
			get {
				float z = Range(-1f, 1f);
				double phi = Range(0f, 1f) * 2.0 * System.Math.PI;
				double r = System.Math.Sqrt(System.Math.Max(0.0, 1.0 - (double)z * z));
				return new Vector3((float)(r * System.Math.Cos(phi)), (float)(r * System.Math.Sin(phi)), z);
			}
		}

		// Uniform point inside the unit sphere.
		public static Vector3 insideUnitSphere {
			get {
				Vector3 dir = onUnitSphere;
				float r = (float)System.Math.Cbrt(Range(0f, 1f));
				return dir * r;
			}
		}
	}
}
