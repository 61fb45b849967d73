// Floors and rooms: the floor built around the spawn room, a room fought through, and the rules
// they rest on (boss index per level, trap-room reset, room cap).
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class floorTests : world {

	// Until the shared game setup lands: the scene objects the floor reads (scripts off), the
	// Player, and the level prefab as menuScript places it.
	public static floorGenerator Stage (int seed) {
		Random.seed = seed;
		GameObject menu = build.Obj("Menu");
		menuScript m = menu.AddComponent<menuScript>();
		m.enabled = false;
		m.mode = 1;
		build.Obj("Achievements").AddComponent<achievementData>().enabled = false;
		build.Obj("Boss Health").AddComponent<bossHealth>().enabled = false;
		GameObject player = build.Obj("Player", null, new Vector3(0, 2, -2.5f));
		player.tag = "Player";
		player.AddComponent<controls>().enabled = false;
		health h = player.AddComponent<health>();
		h.pussy = true;
		h.currentHealth = h.maxHealth = 6;
		player.AddComponent<CharacterController>();
		player.AddComponent<AudioSource>();
		build.Obj("Particle System", player.transform);
		GameObject level = Object.Instantiate(levelPrefab.Build(), Vector3.zero, Quaternion.identity) as GameObject;
		Host.Step(90);
		return level.GetComponent<floorGenerator>();
	}

	// The next floor, as the elevator asks for it.
	public static void Next (floorGenerator gen) {
		gen.generateNextLevel(false);
		gen.GetComponent<roomData>().spawnedDoors = false;
		Host.Step(10);
	}

	static int Ordinary (floorGenerator gen) {
		return gen.instantiatedRooms.FindAll(r => r.name.StartsWith("Room ")).Count;
	}

	static roomData Data (GameObject room) {
		return room.GetComponent<roomData>();
	}

	[Fact]
	public void SeededFloorOneHasItsSpecialRoomsAndDoorsOrPlugs () {
		floorGenerator gen = Stage(7);
		Assert.Equal(1, gen.level);
		Assert.True(gen.textured);
		List<GameObject> rooms = gen.instantiatedRooms;
		Assert.Single(rooms.FindAll(r => Data(r).isItemRoom));
		Assert.Single(rooms.FindAll(r => Data(r).isMiniRoom));
		Assert.Single(rooms.FindAll(r => Data(r).isBossRoom));
		Assert.InRange(Ordinary(gen), 1, gen.maxRooms);
		Assert.Contains(GameObject.Find("Mid Side").renderer.sharedMaterial, gen.wallMats1);
		rooms.Add(GameObject.Find("Spawn Room(Clone)"));
		foreach (GameObject r in rooms)
			for (int i = 0; i < 4; i++) {
				roomData d = Data(r);
				Assert.True(d.door[i].activeSelf != d.plug[i].activeSelf, r.name + " exit " + i);
				bool neighbour = rooms.Exists(o => (o.transform.position - d.checks[i].position).magnitude < 10);
				Assert.Equal(neighbour, d.door[i].activeSelf);
			}
		NoErrors();
	}

	[Fact]
	public void EachLevelDrawsItsBossRoomAndKeepsTheRoomCap () {
		floorGenerator gen = Stage(11);
		int[] first = { 0, 0, 5, 5, 10, 10, 15, 16 }, last = { 3, 3, 8, 8, 13, 13, 15, 16 };
		for (int level = 1; level <= 8; level++) {
			if (level > 1) Next(gen);
			Assert.Equal(level, gen.level);
			GameObject boss = gen.instantiatedRooms.Find(r => Data(r).isBossRoom);
			Assert.InRange(System.Array.FindIndex(gen.bossRooms, b => b.name + "(Clone)" == boss.name), first[level - 1], last[level - 1]);
			Assert.Equal(5 + level * 3 / 2, gen.maxRooms);
			Assert.InRange(Ordinary(gen), 1, gen.maxRooms);
		}
		// The two floors of a pair draw different bosses; the last two are not marked.
		Assert.Equal(6, System.Array.FindAll(gen.bosses, b => b).Length);
		GameObject.Find("Player").GetComponent<controls>().dingy = true;
		Next(gen);
		Assert.Equal(3, gen.maxRooms);
		Assert.InRange(Ordinary(gen), 1, 3);
		NoErrors();
	}

	[Fact]
	public void ATrapRoomComesBackOnALaterFloorOnceAllFiveWereUsed () {
		floorGenerator gen = Stage(13);
		for (int i = 0; i < 5; i++) gen.traps[i] = true;
		gen.trapRoom = true;
		for (int floor = 0; floor < 30 && !gen.instantiatedRooms.Exists(r => Data(r).isTrapRoom); floor++) Next(gen);
		Assert.Contains(gen.instantiatedRooms, r => Data(r).isTrapRoom);
		Assert.Single(System.Array.FindAll(gen.traps, t => t));
		NoErrors();
	}
}
