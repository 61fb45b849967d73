// Items, weapon pickups, powerups, loot, the slot machine and the coin of fate.
using UnityEngine;

public static class itemPrefabs {

	// The dropped-weapon pickup with the prefab name itemSpawner looks up ("Shotgun", "M14", ...).
	public static GameObject Weapon (string name) {
		return build.Cached("weapon " + name, () => build.Prefab(build.Obj(name)));
	}

	// The loot and powerup prefabs that an enemy or prop drops.
	public static void FillLoot (spawnObjectsOnDeath s) {
	}

	// What stands in the item, armory and casino rooms (called by the room prefabs).
	public static void FillItemRoom (GameObject room) {
	}

	public static void FillArmoryRoom (GameObject room) {
	}

	public static void FillCasinoRoom (GameObject room) {
	}

	// An item spawner prefab (the reward of boss and mini rooms, controls.itemSpawner, itemPickup.spawner).
	public static GameObject Spawner () {
		return build.Cached("spawner", () => build.Prefab(build.Obj("Item Spawner")));
	}
}
