// Achievement art, the music, traps, and the small props and effects.
using UnityEngine;

public static class propPrefabs {

	// The popup prefab and the achievement textures on "Achievements".
	public static void FillAchievements (achievementData a) {
	}

	// The songs on "Music Player".
	public static void FillMusic (musicPlayer m) {
	}

	// The traps of trap room index (0..4), under the room.
	public static void FillTrapRoom (GameObject room, int index) {
	}
}
