// Stand-in for the Unity engine (UnityEngine.Rect): plain data, no rendering.
namespace UnityEngine {
	public struct Rect {
		internal float x;
		internal float y;
		internal float width;
		internal float height;

		public Rect(float left, float top, float width, float height) {
			this.x = left;
			this.y = top;
			this.width = width;
			this.height = height;
		}
	}
}
