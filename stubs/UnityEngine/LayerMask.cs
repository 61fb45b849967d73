// Stand-in for the Unity engine (UnityEngine.LayerMask): plain bit mask.
namespace UnityEngine {
	public struct LayerMask {
		internal int value;

		public static implicit operator int(LayerMask mask) {
			return mask.value;
		}

		internal static LayerMask FromInt(int value) {
			LayerMask m;
			m.value = value;
			return m;
		}
	}
}
