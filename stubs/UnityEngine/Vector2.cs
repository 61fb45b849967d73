// Stand-in for the Unity engine (UnityEngine.Vector2): plain maths, no rendering.
namespace UnityEngine {
	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		// Length of the vector.
		public float magnitude {
			get { return (float)System.Math.Sqrt((double)x * x + (double)y * y); }
		}

		public override string ToString() {
			System.IFormatProvider inv = System.Globalization.CultureInfo.InvariantCulture;
			return "(" + x.ToString("F1", inv) + ", " + y.ToString("F1", inv) + ")";
		}
	}
}
