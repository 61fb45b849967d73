// The plain stand-in for keyboard and mouse: one line of input is one frame. Tokens are separated by
// commas: a button name is held ("Fire"), "name=value" sets an axis ("Mouse X=2"), "mouse0" holds the
// left button, "click=NAME" aims at the active object NAME through the active camera, presses and
// releases the left button and lets the screen it opens show (three frames), "wait=N" runs N frames
// with no input. A blank line is one frame with no input. The mouse stays where it was last aimed.
using UnityEngine;

public static class driver {

	public static void Run (string line) {
		line = line.Trim();
		if (line.StartsWith("wait=")) { Wait(int.Parse(line.Substring(5))); return; }
		if (line.StartsWith("click=")) { Click(line.Substring(6)); return; }
		Input.Clear();
		foreach (string raw in line.Split(',')) {
			string token = raw.Trim();
			if (token == "") continue;
			int eq = token.IndexOf('=');
			if (token == "mouse0") Input.SetMouseButton(0, true);
			else if (eq > 0) Input.SetAxis(token.Substring(0, eq), float.Parse(token.Substring(eq + 1), System.Globalization.CultureInfo.InvariantCulture));
			else Input.Hold(token);
		}
		Host.Step();
	}

	public static void Wait (int frames) {
		Input.Clear();
		Host.Step(frames);
	}

	// Aims the mouse at the object and clicks: held one frame, released the next, then a frame for
	// what the release opened to show.
	public static bool Click (string name) {
		GameObject target = GameObject.Find(name);
		Camera cam = ActiveCamera();
		Input.Clear();
		if (target == null || cam == null) { Host.Step(); return false; }
		Collider col = target.GetComponent<Collider>();
		Vector3 at = col != null ? col.bounds.center : target.transform.position;
		Input.SetMousePosition(cam.WorldToScreenPoint(at));
		Input.SetMouseButton(0, true);
		Host.Step();
		Input.SetMouseButton(0, false);
		Host.Step(2);
		return true;
	}

	// The menu's camera while it is on, else the first enabled camera.
	static Camera ActiveCamera () {
		GameObject menu = GameObject.Find("Menu");
		if (menu != null && menu.GetComponent<Camera>() != null && menu.GetComponent<Camera>().enabled) return menu.GetComponent<Camera>();
		foreach (Camera c in (Camera[])Object.FindObjectsOfType(typeof(Camera)))
			if (c.enabled) return c;
		return null;
	}
}
