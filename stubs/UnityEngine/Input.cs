// Stand-in for the Unity engine (UnityEngine.Input): buttons, axes and the mouse as the host sets them
// for the coming frame; a button is "down" on the frame it turns held.
using System.Collections.Generic;

namespace UnityEngine {

	public sealed class Input {
		static HashSet<string> held = new HashSet<string>();
		static HashSet<string> heldBefore = new HashSet<string>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		static bool[] mouse = new bool[3];
		static bool[] mouseBefore = new bool[3];
		static Vector3 mouseAt;

		public static bool GetButton (string buttonName) { return held.Contains(buttonName); }
		public static bool GetButtonDown (string buttonName) { return held.Contains(buttonName) && !heldBefore.Contains(buttonName); }
		public static bool GetButtonUp (string buttonName) { return !held.Contains(buttonName) && heldBefore.Contains(buttonName); }

		public static float GetAxis (string axisName) {
			float v;
			return axes.TryGetValue(axisName, out v) ? v : 0f;
		}

		public static float GetAxisRaw (string axisName) { return GetAxis(axisName); }

		public static bool GetMouseButton (int button) { return mouse[button]; }
		public static bool GetMouseButtonDown (int button) { return mouse[button] && !mouseBefore[button]; }
		public static bool GetMouseButtonUp (int button) { return !mouse[button] && mouseBefore[button]; }

		public static Vector3 mousePosition { get { return mouseAt; } }

		public static bool anyKeyDown {
			get {
				foreach (string b in held) if (!heldBefore.Contains(b)) return true;
				for (int i = 0; i < mouse.Length; i++) if (mouse[i] && !mouseBefore[i]) return true;
				return false;
			}
		}

		// ---- the host's side ----

		// Releases every button and mouse button and zeroes every axis for the coming frame.
		internal static void Clear () {
			held.Clear();
			axes.Clear();
			for (int i = 0; i < mouse.Length; i++) mouse[i] = false;
		}

		internal static void Reset () {
			Clear();
			heldBefore.Clear();
			for (int i = 0; i < mouse.Length; i++) mouseBefore[i] = false;
			mouseAt = Vector3.zero;
		}

		internal static void Hold (string button) { held.Add(button); }
		internal static void SetAxis (string axis, float value) { axes[axis] = value; }
		internal static void SetMouseButton (int button, bool down) { mouse[button] = down; }
		internal static void SetMousePosition (Vector3 position) { mouseAt = position; }

		internal static void EndFrame () {
			heldBefore = new HashSet<string>(held);
			for (int i = 0; i < mouse.Length; i++) mouseBefore[i] = mouse[i];
		}
	}
}
