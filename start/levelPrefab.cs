// The level prefab (menuScript.levelPrefab): the spawn room "Spawn Room" with floorGenerator, and the
// room prefabs that floorGenerator places.
using UnityEngine;

public static class levelPrefab {

	public static GameObject Build () {
		return build.Cached("level", () => build.Prefab(build.Obj("Spawn Room")));
	}
}
