// The player prefab (menuScript.playerPrefab): controls, health, the CharacterController, the camera,
// the hud and the children the scripts find.
using UnityEngine;

public static class playerPrefab {

	public static GameObject Build () {
		return build.Cached("player", () => {
			GameObject root = build.Obj("Player Prefab");
			root.tag = "Player";
			return build.Prefab(root);
		});
	}
}
