// The shared test helper: boots the start's scenes with the test's PlayerPrefs file, skips the movie,
// and starts a run through the menu's own buttons.
using System.Reflection;
using UnityEngine;

public static class game {
	static readonly FieldInfo picked = typeof(menuScript).GetField("character", BindingFlags.Instance | BindingFlags.NonPublic);

	public static menuScript Menu { get { return GameObject.Find("Menu").GetComponent<menuScript>(); } }
	public static achievementData Cheevos { get { return GameObject.Find("Achievements").GetComponent<achievementData>(); } }

	// The first scene, a key to skip the movie, then the "Menu" scene started (main menu showing).
	public static menuScript ToMenu (string prefsPath) {
		scenes.Boot(prefsPath);
		driver.Run("Jump");
		driver.Wait(2);
		return Menu;
	}

	// Character select: steps with "Left"/"Right" toward the character (0 Bouncer, 1 Tank, 2 Gorton,
	// 3 Dynomite, 4 Bowie, 5 Gilead, 6 Mystery) as far as the achievements allow.
	public static void Pick (int character) {
		for (int i = 0; i < 8; i++) {
			int now = (int)picked.GetValue(Menu);
			if (now == character) return;
			driver.Click(now < character ? "Left" : "Right");
			if ((int)picked.GetValue(Menu) == now) return;
		}
	}

	// From the main menu: "Classic" (or the mode's button), the character, "Select". Returns the Player.
	public static GameObject Play (string prefsPath, int character = 3, string mode = "Classic") {
		ToMenu(prefsPath);
		driver.Click(mode);
		Pick(character);
		driver.Click("Select");
		return GameObject.Find("Player");
	}
}
