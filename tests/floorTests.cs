// Floors and rooms: the floor built around the spawn room, a room fought through, and the rules
// they rest on (boss index per level, trap-room reset, room cap).
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class floorTests : world {

	// A run (Dynomite; victory, childAbuse and paraNUT earned, so every mode opens and casinos and
	// super-boss rooms are real rooms) with the floor's rolls from the seed, and 1.5 s for floor 1.
	public static floorGenerator Stage (string prefs, int seed, string mode = "Hardcore") {
		foreach (string cheevo in new[] { "victory", "childAbuse", "paraNUT" }) PlayerPrefs.SetInt(cheevo, 1);
		PlayerPrefs.Save();
		game.ToMenu(prefs);
		Random.seed = seed;
		driver.Click(mode);
		game.Pick(3);
		driver.Click("Select");
		driver.Wait(90);
		return GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>();
	}

	// The next floor, as the elevator asks for it.
	public static void Next (floorGenerator gen) {
		gen.generateNextLevel(false);
		gen.GetComponent<roomData>().spawnedDoors = false;
		driver.Wait(10);
	}

	// The rooms from the spawn room's neighbour to the target, each next to the one before.
	public static List<roomData> Path (floorGenerator gen, GameObject target) {
		var from = new Dictionary<GameObject, GameObject>();
		var queue = new Queue<GameObject>();
		from[gen.gameObject] = null;
		queue.Enqueue(gen.gameObject);
		while (queue.Count > 0) {
			GameObject r = queue.Dequeue();
			foreach (GameObject n in gen.instantiatedRooms)
				if (!from.ContainsKey(n) && Mathf.Abs((n.transform.position - r.transform.position).magnitude - 42) < 1) {
					from[n] = r;
					queue.Enqueue(n);
				}
		}
		var path = new List<roomData>();
		for (GameObject r = target; r != gen.gameObject; r = from[r]) path.Insert(0, Data(r));
		return path;
	}

	// Goes in once the room may spawn (a neighbour is cleared): the player is put inside by a corner.
	public static void Enter (roomData room) {
		for (int i = 0; i < 120 && !room.canSpawnEnemies; i++) driver.Wait(1);
		GameObject.Find("Player").transform.position = room.transform.position + new Vector3(-14, 2, -14);
		driver.Wait(1);
	}

	// Takes the health of the room's enemies to 0 until its count is 0.
	public static void Clear (roomData room) {
		driver.Wait(room.enemySpawners.Length + 1);
		for (int i = 0; i < 20 && room.enemies > 0; i++) {
			foreach (health h in Enemies(room)) h.currentHealth = 0;
			driver.Wait(5);
		}
		driver.Wait(2);
	}

	static List<health> Enemies (roomData room) {
		var near = new List<health>((health[])Object.FindObjectsOfType(typeof(health)));
		return near.FindAll(h => h.tag == "Character" && (h.transform.position - room.transform.position).magnitude < 30);
	}

	static int Ordinary (floorGenerator gen) {
		return gen.instantiatedRooms.FindAll(r => r.name.StartsWith("Room ")).Count;
	}

	static roomData Data (GameObject room) {
		return room.GetComponent<roomData>();
	}

	[Fact]
	public void SeededFloorOneHasItsSpecialRoomsAndDoorsOrPlugs () {
		floorGenerator gen = Stage(prefsFile, 7);
		Assert.Equal(1, gen.level);
		Assert.True(gen.textured);
		List<GameObject> rooms = new List<GameObject>(gen.instantiatedRooms);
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
	public void ARoomEnteredLocksSpawnsItsEnemiesAndOpensWhenTheyDie () {
		floorGenerator gen = Stage(prefsFile, 2);
		roomData room = Data(gen.instantiatedRooms[0]);
		Enter(room);
		Assert.True(room.lockedIn);
		foreach (GameObject door in room.door)
			if (door.activeSelf) Assert.True(door.transform.FindChild("collision").collider.enabled);
		driver.Wait(room.enemySpawners.Length + 1);
		Assert.True(room.spawnedEnemies);
		Assert.Equal(room.enemySpawners.Length, Enemies(room).Count);
		Clear(room);
		Assert.True(room.opened);
		Assert.True(room.cleared.activeSelf);
		foreach (GameObject door in room.door)
			if (door.activeSelf) Assert.False(door.transform.FindChild("collision").collider.enabled);
		Assert.True(game.Cheevos.pacifist);
		NoErrors();
	}

	[Fact]
	public void EachLevelDrawsItsBossRoomAndKeepsTheRoomCap () {
		floorGenerator gen = Stage(prefsFile, 11);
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
		floorGenerator gen = Stage(prefsFile, 13);
		for (int i = 0; i < 5; i++) gen.traps[i] = true;
		gen.trapRoom = true;
		for (int floor = 0; floor < 30 && !gen.instantiatedRooms.Exists(r => Data(r).isTrapRoom); floor++) Next(gen);
		Assert.Contains(gen.instantiatedRooms, r => Data(r).isTrapRoom);
		Assert.Single(System.Array.FindAll(gen.traps, t => t));
		NoErrors();
	}

	// A roll for a room the run does not have (a casino in Classic, a super boss before childAbuse)
	// builds nothing: no ordinary rooms past the cap.
	[Fact]
	public void ASpecialRoomTheRunLacksAddsNoOrdinaryRooms () {
		foreach (string mode in new[] { "Classic", "Hardcore" }) {
			floorGenerator gen = Stage(prefsFile, 4, mode);
			game.Cheevos.childAbuse = mode == "Classic";
			for (int floor = 0; floor < 8; floor++) {
				Next(gen);
				Assert.InRange(Ordinary(gen), 1, gen.maxRooms);
			}
		}
		NoErrors();
	}
}
