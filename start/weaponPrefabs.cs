// The player's guns, projectiles, bombs and muzzle flashes (controls' prefab fields).
using UnityEngine;

public static class weaponPrefabs {

	// Sets the gun models (under the player's gun parent) and the projectile prefabs on controls.
	public static void Fill (controls c) {
	}
}
