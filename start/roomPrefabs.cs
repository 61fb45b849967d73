// The room prefabs that floorGenerator places. A room fills a 42-unit cell around its root: floor,
// walls with a doorway to each side, and for exit i (-z, +z, -x, +x) a door slot and a plug in the
// doorway and a check 35 out, inside the neighbour's cell and more than 12 from the room's own colliders.
using UnityEngine;

public static class roomPrefabs {

	static readonly Vector3[] exits = { Vector3.back, Vector3.forward, Vector3.left, Vector3.right };

	// Three materials of a texturing set ("ceilingMats1", ...), shared by the rooms and floorGenerator.
	public static Material[] Mats (string name) {
		return build.Cached("mats " + name, () => new Material[] { build.Mat(name + "0"), build.Mat(name + "1"), build.Mat(name + "2") });
	}

	// A door prefab: "door" swings on its HingeJoint, "collision" blocks the doorway while shut.
	public static GameObject Door (string name) {
		return build.Cached("door " + name, () => build.Prefab(MakeDoor(name, null)));
	}

	static GameObject MakeDoor (string name, Transform parent) {
		GameObject slot = build.Obj(name, parent);
		GameObject door = build.Obj("door", slot.transform);
		build.Rend(door);
		door.AddComponent<HingeJoint>();
		BoxCollider block = Wall("collision", slot.transform, Vector3.zero, 4);
		block.enabled = false;	// doors stand open until a room locks
		return slot;
	}

	// A wall piece of that width across the local x axis, 8 high, 0.5 thick.
	static BoxCollider Wall (string name, Transform parent, Vector3 pos, float width) {
		GameObject go = build.Obj(name, parent, pos);
		BoxCollider box = build.Box(go, new Vector3(width, 8, 0.5f));
		box.center = new Vector3(0, 4, 0);
		return box;
	}

	// A room named name with roomData, and a spawner child for each enemy name (as roomData knows
	// them), its enemy prefabs set. The caller sets the type flag and adds what the type needs.
	public static roomData Room (string name, params string[] spawners) {
		GameObject root = build.Obj(name);
		root.layer = 2;	// the room trigger: found by OverlapSphere, passed by rays
		build.Box(root, new Vector3(40, 8, 40), true).center = new Vector3(0, 4, 0);
		root.AddComponent<AudioSource>();
		roomData room = root.AddComponent<roomData>();
		build.BlankArt(room);
		Transform t = root.transform;
		build.Box(build.Obj("Bottom", build.Obj("Room Physics", t).transform), new Vector3(42, 1, 42)).center = new Vector3(0, -0.5f, 0);
		// What the texturing pass finds: ceiling and floor meshes, the floor plane, a light fixture.
		GameObject ceiling = build.Obj("Combined mesh", t, new Vector3(0, 8, 0));
		build.Rend(ceiling).sharedMaterial = Mats("ceilingMats1")[0];
		build.Box(ceiling, new Vector3(42, 1, 42)).center = new Vector3(0, 0.5f, 0);	// the ceiling keeps fliers in
		build.Rend(build.Obj("Combined mesh", t)).sharedMaterial = Mats("floorMats1")[0];
		build.Rend(build.Obj("unit_plane", build.Obj("Floor", t).transform)).sharedMaterial = Mats("floorMats1")[0];
		build.Rend(build.Obj("light_fixture_01", t, new Vector3(0, 7.5f, 0)));
		room.found = build.Obj("Found", t, new Vector3(0, 20, 0));
		room.cleared = build.Obj("Cleared", t, new Vector3(0, 20, 0));
		room.found.SetActive(false);
		room.cleared.SetActive(false);
		room.door = new GameObject[4];
		room.plug = new GameObject[4];
		room.checks = new Transform[4];
		for (int i = 0; i < 4; i++) {
			Transform side = build.Obj("Side", t, exits[i] * 20.75f).transform;
			side.rotation = Quaternion.LookRotation(exits[i]);
			build.Rend(Wall("Mid Side", side, new Vector3(-11.5f, 0, 0), 19).gameObject);
			build.Rend(Wall("Mid Side", side, new Vector3(11.5f, 0, 0), 19).gameObject);
			build.Rend(build.Obj("Door Mid Side", side, new Vector3(0, 7, 0)));
			room.door[i] = MakeDoor("Door", side);
			room.plug[i] = Wall("Plug", side, Vector3.zero, 4).gameObject;
			build.Rend(room.plug[i]);
			room.plug[i].SetActive(false);
			room.checks[i] = build.Obj("Check", t, exits[i] * 35 + Vector3.up).transform;
		}
		room.itemRoomDoor = Door("Item Door");
		room.regularDoor = Door("Regular Door");
		room.bossDoor = Door("Boss Door");
		room.miniBossDoor = Door("Mini Boss Door");
		room.trapDoor = Door("Trap Door");
		room.armoryDoor = Door("Armory Door");
		room.casinoDoor = Door("Casino Door");
		room.superDoor = Door("Super Door");
		room.enemySpawners = new GameObject[spawners.Length];
		for (int i = 0; i < spawners.Length; i++) {
			float a = i * 2 * Mathf.PI / spawners.Length;
			room.enemySpawners[i] = build.Obj(spawners[i], t, new Vector3(8 * Mathf.Sin(a), 1, 8 * Mathf.Cos(a)));
		}
		enemyPrefabs.Fill(room);
		return room;
	}
}
