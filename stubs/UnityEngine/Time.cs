// Stand-in for the Unity engine (UnityEngine.Time): driven by the host's loop, a fixed step a frame.
namespace UnityEngine {

	public sealed class Time {
		static float scale = 1f;

		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static float realtimeSinceStartup { get; private set; }

		public static float timeScale {
			get { return scale; }
			set { scale = value; }
		}

		internal static float unscaledDeltaTime { get { return Host.frameTime; } }

		internal static void Reset () {
			scale = 1f;
			deltaTime = 0;
			time = 0;
			realtimeSinceStartup = 0;
		}

		internal static void Advance () {
			deltaTime = Host.frameTime * scale;
			time += deltaTime;
			realtimeSinceStartup += Host.frameTime;
		}
	}
}
