// The level prefab (menuScript.levelPrefab): the spawn room "Spawn Room" with floorGenerator, and the
// room prefabs that floorGenerator places; the elevators, the hole, the jelly light and the credits.
using UnityEngine;

public static class levelPrefab {

	// The enemies of the ordinary rooms by level pair (1-2, 3-4, 5-6, 7-8), three rooms each.
	static readonly string[][] ordinary = {
		new[] { "Jim", "Jim", "Gilead" }, new[] { "Baahmba", "Lecter" }, new[] { "Gilead", "Baahmba", "Jim" },
		new[] { "Bros", "Blood Moth" }, new[] { "Skortch", "Warhead", "Lecter" }, new[] { "Bros", "Gilead", "Warhead" },
		new[] { "Namenlos", "Khan" }, new[] { "Rustle", "Warhead", "Skortch" }, new[] { "Khan", "Blood Moth", "Bros" },
		new[] { "Namenlos", "Rustle", "Khan" }, new[] { "Skortch", "Blood Moth", "Warhead" }, new[] { "Rustle", "Namenlos" }
	};
	// bossRooms 0-4 for levels 1-2, 5-9 for 3-4, 10-14 for 5-6, 15 for level 7 and 16 for level 8.
	static readonly string[][] bosses = {
		new[] { "Skully" }, new[] { "Dobee" }, new[] { "Iris" }, new[] { "Battle Snail" }, new[] { "Doctor" },
		new[] { "Poseidon" }, new[] { "Aquarius" }, new[] { "Hanz" }, new[] { "Scubalien" }, new[] { "Omni" },
		new[] { "Banshee" }, new[] { "Aurschwip" }, new[] { "Speiga" }, new[] { "Greebler" }, new[] { "Adaru" },
		new[] { "Dhalia" }, new[] { "Mommy", "Daddy" }
	};
	static readonly string[] minis = { "Gaangus", "Tenchi", "Lilith", "Rocket Turtle", "Acht", "Big B", "Jowls" };
	static readonly string[] supers = { "Mommy", "Daddy", "Dhalia" };

	public static GameObject Build () {
		return build.Cached("level", () => {
			roomData room = roomPrefabs.Room("Spawn Room");
			room.isSpawnRoom = true;
			room.cleared.SetActive(true);
			Elevator("Spawn Elevator", room.transform, new Vector3(0, 0, -2.5f)).isSpawnPoint = true;
			floorGenerator gen = room.gameObject.AddComponent<floorGenerator>();
			foreach (string set in new[] { "ceilingMats", "floorMats", "wallMats", "doorWallMats" })
				for (int i = 1; i <= 3; i++) build.Set(gen, set + i, roomPrefabs.Mats(set + i));
			gen.roomPrefabs = new GameObject[200];
			// 25 a level from index (level - 1) * 25: the level pair's three rooms in turn; one has a barrel.
			for (int i = 0; i < 200; i++) gen.roomPrefabs[i] = Room("Room " + (i / 50 * 3 + i % 3), r => {
				if (i % 3 == 1) itemPrefabs.Barrel(r.gameObject, new Vector3(12, 0.75f, 12));
			}, ordinary[i / 50 * 3 + i % 3]);
			gen.bossRooms = new GameObject[17];
			for (int i = 0; i < 17; i++) gen.bossRooms[i] = Boss(i);
			gen.miniRooms = new GameObject[7];
			for (int i = 0; i < 7; i++) gen.miniRooms[i] = Room("Mini Room " + i, r => { r.isMiniRoom = true; itemPrefabs.Reward(r.gameObject, null); }, minis[i]);
			gen.trapRooms = new GameObject[5];
			for (int i = 0; i < 5; i++) gen.trapRooms[i] = Room("Trap Room " + i, r => { r.isTrapRoom = true; propPrefabs.FillTrapRoom(r.gameObject, i); });
			gen.superBossRooms = new GameObject[3];
			for (int i = 0; i < 3; i++) gen.superBossRooms[i] = Room("Super Boss Room " + i, r => {
				r.isSuperBossRoom = true;
				itemPrefabs.Reward(r.gameObject, supers[i]);
				Elevator("SuperElevator", r.transform, new Vector3(0, 0, 12));
			}, supers[i]);
			gen.itemRooms = Room("Item Room", r => { r.isItemRoom = true; itemPrefabs.FillItemRoom(r.gameObject); });
			gen.armoryRooms = Room("Armory Room", r => { r.isArmoryRoom = true; itemPrefabs.FillArmoryRoom(r.gameObject); });
			gen.gamblingRooms = Room("Casino Room", r => { r.isGamblingRoom = true; itemPrefabs.FillCasinoRoom(r.gameObject); });
			gen.hole = Hole();
			gen.jellyLights = JellyLight();
			gen.ghost = enemyPrefabs.Ghost();
			return build.Prefab(room.gameObject);
		});
	}

	// A room prefab, built once a scene load: the spawners, then what its type adds.
	static GameObject Room (string name, System.Action<roomData> type, params string[] spawners) {
		return build.Cached("room " + name, () => {
			roomData room = roomPrefabs.Room(name, spawners);
			type(room);
			return build.Prefab(room.gameObject);
		});
	}

	// A boss room: its reward, "Elevator" (the last two end the run), and a doorLocker at the elevator.
	static GameObject Boss (int i) {
		string name = "Boss Room " + (i / 5 + 1) + "-" + (i % 5 + 1) + (i == 4 ? " Necromancer" : "");
		return Room(name, r => {
			r.isBossRoom = true;
			itemPrefabs.Reward(r.gameObject, bosses[i][0]);
			elevatorScript lift = Elevator("Elevator", r.transform, new Vector3(0, 0, 12));
			if (i >= 15) {
				lift.finalBoss = true;
				lift.credits = Credits();
			}
			GameObject locker = build.Obj("Door Locker", r.transform, new Vector3(0, 0, 12));
			build.Box(locker, new Vector3(3, 3, 3), true).center = new Vector3(0, 1.5f, 0);
			locker.AddComponent<doorLocker>().daddy = r;
		}, bosses[i]);
	}

	// An elevator as elevatorScript reads it: open and close clips, a sound, a trigger for the player,
	// and the floor indicator with its spinner and the lights "1".."8".
	public static elevatorScript Elevator (string name, Transform parent, Vector3 position) {
		GameObject lift = build.Obj(name, parent, position);
		lift.layer = 2;
		build.Anim(lift, "elevator_open", "elevator_close");
		lift.AddComponent<AudioSource>().clip = build.Clip("elevator");
		build.Box(lift, new Vector3(3, 3, 3), true).center = new Vector3(0, 1.5f, 0);
		Transform indicator = build.Obj("Floor Indicator", lift.transform, new Vector3(0, 3.5f, 1.5f)).transform;
		build.Rend(build.Obj("Spinner", indicator));
		for (int i = 1; i <= 8; i++) build.Rend(build.Obj(i.ToString(), indicator, new Vector3(i * 0.3f - 1.35f, 0.5f, 0)));
		elevatorScript script = lift.AddComponent<elevatorScript>();
		build.BlankArt(script);
		return script;
	}

	// The credits after the final boss: creditRoller rolls "Roll" up, the victory text on it.
	public static GameObject Credits () {
		return build.Cached("credits", () => {
			GameObject credits = build.Obj("Credits", null, new Vector3(0, 2, 5));
			Transform roll = build.Obj("Roll", credits.transform).transform;
			build.Text(build.Obj("Credits Victory Text", roll), "You win!");
			credits.AddComponent<creditRoller>().rollIt = roll;
			return build.Prefab(credits);
		});
	}

	// floorGenerator.hole: set into a room's floor; its child trigger drops what falls in.
	public static GameObject Hole () {
		return build.Cached("hole", () => {
			GameObject hole = build.Obj("Hole");
			build.Rend(hole);
			GameObject fall = build.Obj("Hole Trigger", hole.transform);
			build.Box(fall, Vector3.one, true);
			fall.AddComponent<disableCollider>();
			return build.Prefab(hole);
		});
	}

	// floorGenerator.jellyLights: what replaces the light fixtures on a dark floor.
	public static GameObject JellyLight () {
		return build.Cached("jelly light", () => {
			GameObject jelly = build.Obj("Jelly Light");
			build.Body(jelly, false);
			build.Sphere(jelly, 0.5f);
			build.Rend(jelly);
			health h = jelly.AddComponent<health>();
			h.currentHealth = h.maxHealth = 1;
			jelly.AddComponent<jellyLight>().deadBody = build.Cached("dead jelly", () => build.Prefab(build.Obj("Dead Jelly")));
			return build.Prefab(jelly);
		});
	}
}
