// Stand-in for the Unity engine (UnityEngine.Application, Screen, Network, Debug, QualitySettings,
// RenderSettings): plain values; LoadLevel hands the level to the host's loader at the frame's end.
namespace UnityEngine {

	public sealed class Application {
		internal static string loadedLevel = "";

		public static string loadedLevelName { get { return loadedLevel; } }

		public static void LoadLevel (string name) {
			World.levelToLoad = name;
		}

		// Every script hears OnApplicationQuit; the host's loop then ends.
		public static void Quit () {
			foreach (GameObject go in World.objects.ToArray())
				foreach (Component c in go.components.ToArray())
					if (go.Live && c is MonoBehaviour && !c.destroyed) Messages.Send((MonoBehaviour)c, "OnApplicationQuit", null);
			PlayerPrefs.Save();
			Host.quitRequested = true;
		}
	}

	public sealed class Screen {
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static bool lockCursor { get; set; }
	}

	public sealed class Network {
		public static bool isServer { get { return false; } }
		public static bool isClient { get { return false; } }
	}

	public sealed class Debug {
		public static void Log (object message) {
			System.Console.WriteLine(message);
		}

		internal static void LogError (object message) {
			System.Console.Error.WriteLine(message);
		}
	}

	public sealed class QualitySettings : Object {
		public static float shadowDistance { get; set; }
		public static int vSyncCount { get; set; }
	}

	public sealed class RenderSettings : Object {
		public static Color ambientLight { get; set; }
	}
}
