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
		int ordinary = rooms.FindAll(r => r.name.StartsWith("Room ")).Count;
		Assert.InRange(ordinary, 1, gen.maxRooms);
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
}
