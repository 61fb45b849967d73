// The enemies and bosses, their projectiles and minions, and the ghost.
using UnityEngine;

public static class enemyPrefabs {

	// Sets every enemy prefab field of the room (one for each spawner name roomData knows).
	public static void Fill (roomData room) {
	}

	// floorGenerator.ghost: the prefab "ghost".
	public static GameObject Ghost () {
		return build.Cached("ghost", () => build.Prefab(build.Obj("ghost")));
	}
}
