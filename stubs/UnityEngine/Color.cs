// Stand-in for the Unity engine (UnityEngine.Color): plain data, no rendering.
namespace UnityEngine {
	public struct Color {
		public float r;
		public float g;
		public float b;
		internal float a;

		public Color(float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = 1f;
		}

		internal Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }
		internal static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
	}
}
