// Enemies fight and die: each spawner name gives an enemy that acts beside the player, dies through
// healthMessenger, leaves its body and takes itself (and its minions) off its room's count.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class enemyTests : world {

	public static IEnumerable<object[]> Spawners () {
		foreach (string name in new string[] { "Jim", "Gilead", "Skully", "Baahmba", "Lecter", "Dobee", "Iris", "Gaangus", "Bros",
			"Banshee", "Hanz", "Acht", "Rustle", "Big B", "Blood Moth", "Khan", "Skortch", "Namenlos", "Warhead", "Greebler",
			"Poseidon", "Speiga", "Omni", "Dhalia", "Lilith", "Tenchi", "Aurschwip", "Battle Snail", "Aquarius", "Jowls",
			"Rocket Turtle", "Doctor", "Scubalien", "Adaru", "Daddy", "Mommy" })
			yield return new object[] { name };
	}

	GameObject player;

	// The least the enemies look up: the player, "Menu", "Achievements", "Boss Health" and the
	// spawn room's generator; the scripts that are not under test are off.
	void Scene () {
		build.NewScene();
		build.Obj("Achievements").AddComponent<achievementData>().enabled = false;
		build.Obj("Menu").AddComponent<menuScript>().enabled = false;
		floorGenerator floor = build.Obj("Spawn Room(Clone)").AddComponent<floorGenerator>();
		floor.enabled = false;
		floor.level = 1;
		GameObject bar = build.Obj("Boss Health");
		bossHealth boss = bar.AddComponent<bossHealth>();
		boss.myTransform = bar.transform;
		boss.bar = build.Obj("bar", bar.transform);
		build.Rend(boss.bar);
		boss.frame = build.Obj("frame", bar.transform);
		build.Rend(boss.frame);
		player = build.Obj("Player", null, new Vector3(-6, 1, -6));
		player.tag = "Player";
		player.AddComponent<CharacterController>();
		player.AddComponent<controls>().enabled = false;
		health h = player.AddComponent<health>();
		h.currentHealth = h.maxHealth = 100;
		h.pussy = true;
		build.Obj("MainCamera", player.transform, new Vector3(0, 0.8f, 0));
	}

	// A walled room (the necromancer's name, which its skeletons look up) with one spawner; the
	// player stands in it, so it shuts and spawns.
	static roomData Room (string spawner) {
		GameObject go = build.Obj("Boss Room 1-5 Necromancer");
		build.Box(go, new Vector3(40, 8, 40), true).center = new Vector3(0, 4, 0);
		go.AddComponent<AudioSource>();
		roomData room = go.AddComponent<roomData>();
		room.canSpawnEnemies = room.spawnedDoors = true;
		room.door = new GameObject[4];
		room.plug = new GameObject[4];
		room.checks = new Transform[4];
		for (int i = 0; i < 4; i++) {
			room.door[i] = build.Obj("door", go.transform);
			room.door[i].SetActive(false);
			room.plug[i] = build.Obj("plug", go.transform);
			room.checks[i] = build.Obj("check", go.transform, new Vector3(0, -100, 0)).transform;
			Vector3 side = i < 2 ? new Vector3(0, 4, 40 * i - 20) : new Vector3(40 * i - 100, 4, 0);
			build.Box(build.Obj("wall", go.transform, side), i < 2 ? new Vector3(40, 8, 1) : new Vector3(1, 8, 40));
		}
		room.found = build.Obj("Found", go.transform);
		room.cleared = build.Obj("cleared", go.transform);
		build.Box(build.Obj("floor", go.transform, new Vector3(0, -0.5f, 0)), new Vector3(40, 1, 40));
		build.Box(build.Obj("ceiling", go.transform, new Vector3(0, 8.5f, 0)), new Vector3(40, 1, 40));
		room.enemySpawners = new GameObject[] { build.Obj(spawner, go.transform, new Vector3(0, 1.5f, 6)) };
		enemyPrefabs.Fill(room);
		build.Prefab(go);
		return ((GameObject)Object.Instantiate(go, Vector3.zero, Quaternion.identity)).GetComponent<roomData>();
	}

	static GameObject Spawned () {
		foreach (GameObject go in Host.RootObjects())
			if (go.GetComponent<health>() && go.tag == "Character") return go;
		return null;
	}

	// Every living enemy's health to 0 through its healthMessenger, until the room's count is 0.
	static void KillAll (roomData room) {
		for (int round = 0; round < 30 && room.enemies > 0; round++) {
			foreach (health h in (health[])Object.FindObjectsOfType(typeof(health))) {
				healthMessenger m = h.GetComponent<healthMessenger>();
				if (h.tag != "Player" && h.currentHealth > 0 && m) m.takeDamage(h.currentHealth + h.armor + 1);
			}
			Host.Step(10);
		}
	}

	[Theory]
	[MemberData(nameof(Spawners))]
	public void EnemyActsThenDiesOutOfItsRoom (string spawner) {
		Scene();
		roomData room = Room(spawner);
		Host.Step(3);
		GameObject enemy = Spawned();
		Assert.NotNull(enemy);
		Vector3 at = enemy.transform.position;
		Quaternion facing = enemy.transform.rotation;
		Host.Step(120);
		NoErrors();
		// Baahmba alone may have blown itself up beside the player by now.
		if (enemy) Assert.True(enemy.transform.position != at || Quaternion.Angle(enemy.transform.rotation, facing) > 1, spawner + " did not act");
		else Assert.Equal("Baahmba", spawner);
		KillAll(room);
		Host.Step(30);
		NoErrors();
		Assert.Equal(0, room.enemies);
		Assert.True(room.opened);
		Assert.False(enemy);
		Assert.True(GameObject.Find("deadBody(Clone)") || GameObject.Find("standDead(Clone)") || GameObject.Find("crouchDead(Clone)") || GameObject.Find("explosion"), spawner + " left no body");
	}

	// The battleship adds its seven planes to the room, which stays shut until they are down.
	[Fact]
	public void SummonedMinionsKeepTheRoomShut () {
		Scene();
		roomData room = Room("Aurschwip");
		Host.Step(5);
		Assert.Equal(8, room.enemies);
		GameObject boat = GameObject.Find("SS_Aurschwip(Clone)");
		boat.GetComponent<healthMessenger>().takeDamage(1000);
		Host.Step(5);
		Assert.Equal(7, room.enemies);
		Assert.False(room.opened);
		KillAll(room);
		Assert.Equal(0, room.enemies);
		Assert.True(room.opened);
		NoErrors();
	}

	[Fact]
	public void BossBarShowsAndEmptiesWithTheBoss () {
		Scene();
		Room("Hanz");
		Host.Step(5);
		bossHealth bar = GameObject.Find("Boss Health").GetComponent<bossHealth>();
		Assert.Equal(500f, bar.currentHealth);
		Assert.True(bar.bar.renderer.enabled);
		healthMessenger hanz = GameObject.Find("Hanz(Clone)").GetComponent<healthMessenger>();
		hanz.takeDamage(200);
		Assert.Equal(300f, bar.currentHealth);
		Host.Step(2);
		hanz.takeDamage(300);
		Host.Step(2);
		Assert.Equal(0f, bar.currentHealth);
		Assert.False(bar.bar.renderer.enabled);
		NoErrors();
	}

	// Gilead sees the player, stands and shoots: its bullets take the player's health.
	[Fact]
	public void EnemyBulletHurtsThePlayer () {
		Scene();
		Room("Gilead");
		Host.Step(240);
		Assert.True(player.GetComponent<health>().currentHealth < 100);
		Assert.NotNull(GameObject.Find("bullet(Clone)"));
		NoErrors();
	}

	// Lilith shows the fireball in her hand on every throw, not only the first.
	[Fact]
	public void LilithShowsHerFireballOnEveryThrow () {
		Scene();
		Room("Lilith");
		Host.Step(3);
		GameObject fake = GameObject.Find("Lilith(Clone)").transform.FindChild("fakeFireBall").gameObject;
		int shown = 0;
		for (int i = 0; i < 900; i++) {
			bool was = fake.activeSelf;
			Host.Step();
			if (!was && fake.activeSelf) shown++;
		}
		Assert.True(shown >= 2, "shown " + shown);
		NoErrors();
	}

	// The ghost takes no bullets (no messenger, layer 2, untagged) until the player has the knife.
	[Fact]
	public void GhostIsBulletProofUntilThePlayerHasTheKnife () {
		Scene();
		GameObject ghost = (GameObject)Object.Instantiate(enemyPrefabs.Ghost(), new Vector3(0, 0, 6), Quaternion.identity);
		Host.Step(60);
		Assert.Null(ghost.GetComponent<healthMessenger>());
		Assert.Equal(2, ghost.layer);
		Assert.NotNull(GameObject.Find("homey(Clone)"));
		player.GetComponent<controls>().knife = true;
		Host.Step(20);
		Assert.Equal(11, ghost.layer);
		Assert.Equal("Character", ghost.tag);
		ghost.GetComponent<healthMessenger>().takeDamage(400);
		Host.Step(2);
		Assert.False(ghost);
		Assert.NotNull(GameObject.Find("deadBody(Clone)"));
		NoErrors();
	}
}
