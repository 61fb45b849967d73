// Stand-in for the Unity engine (UnityEngine.Mathf): plain maths, no rendering.
namespace UnityEngine {
	public struct Mathf {
		public const float PI = 3.14159274f;
		/// <summary>
		/// Cos, Sqrt, Clamp01, Max, Min, Deg2Rad and Rad2Deg are internal in this stub, whereas
		/// Unity makes them public to scripts.
		/// </summary>
		internal const float Deg2Rad = PI / 180f;
		internal const float Rad2Deg = 180f / PI;

		public static float Abs(float f) {
			return System.Math.Abs(f);
		}

		public static float Sin(float f) {
			return (float)System.Math.Sin(f);
		}

		internal static float Cos(float f) {
			return (float)System.Math.Cos(f);
		}

		internal static float Sqrt(float f) {
			return (float)System.Math.Sqrt(f);
		}

		public static float Clamp(float value, float min, float max) {
			if (value < min) {
				value = min;
			} else if (value > max) {
				value = max;
			}
			return value;
		}

		internal static float Clamp01(float value) {
			return Clamp(value, 0f, 1f);
		}

		// Linear interpolation, t clamped to 0..1.
		public static float Lerp(float from, float to, float t) {
			return from + (to - from) * Clamp01(t);
		}

		internal static float Max(float a, float b) {
			return a > b ? a : b;
		}

		internal static float Min(float a, float b) {
			return a < b ? a : b;
		}
	}
}
