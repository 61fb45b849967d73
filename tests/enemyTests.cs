// Enemies fight and die (issue 8): each spawner name gives an enemy that acts beside the player, dies
// through healthMessenger, leaves its body and takes itself (and its minions) off its room's count.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class enemyTests : world {

	// Every spawner name roomData knows, and the prefab name where it differs.
	static readonly string[][] spawners = {
		new[] { "Jim" }, new[] { "Gilead" }, new[] { "Skully" }, new[] { "Baahmba" }, new[] { "Lecter" }, new[] { "Dobee" },
		new[] { "Iris" }, new[] { "Gaangus" }, new[] { "Bros" }, new[] { "Banshee" }, new[] { "Hanz" }, new[] { "Acht" },
		new[] { "Rustle" }, new[] { "Big B" }, new[] { "Blood Moth" }, new[] { "Khan" }, new[] { "Skortch" }, new[] { "Namenlos" },
		new[] { "Warhead" }, new[] { "Greebler" }, new[] { "Poseidon" }, new[] { "Speiga" }, new[] { "Omni" }, new[] { "Dhalia" },
		new[] { "Lilith" }, new[] { "Tenchi" }, new[] { "Aurschwip", "SS_Aurschwip" }, new[] { "Battle Snail" },
		new[] { "Aquarius" }, new[] { "Jowls" }, new[] { "Rocket Turtle" }, new[] { "Doctor", "Dethbringahz" },
		new[] { "Scubalien" }, new[] { "Adaru" }, new[] { "Daddy", "Gorton" }, new[] { "Mommy" }
	};

	GameObject player;

	// A run started through the menu, and one of the start's rooms with these spawners (the
	// necromancer's name, which its skeletons look up) away from the floor. The player, made
	// hardy enough to outlive the fight, steps in: the room shuts and spawns.
	roomData Enter (params string[] names) {
		player = game.Play(prefsFile);
		GameObject prefab = build.Prefab(roomPrefabs.Room("Boss Room 1-5 Necromancer", names).gameObject);
		roomData room = ((GameObject)Object.Instantiate(prefab, new Vector3(0, 0, 1000), Quaternion.identity)).GetComponent<roomData>();
		room.canSpawnEnemies = true;	// as an emptied neighbour leaves it
		health h = player.GetComponent<health>();
		h.currentHealth = h.maxHealth = 1000;
		player.transform.position = room.transform.position + new Vector3(0, 2, -14);
		driver.Wait(names.Length + 3);
		return room;
	}

	// Every living enemy's health to 0 through its healthMessenger, until the room's count is 0.
	static void KillAll (roomData room) {
		for (int round = 0; round < 30 && room.enemies > 0; round++) {
			foreach (health h in (health[])Object.FindObjectsOfType(typeof(health))) {
				healthMessenger m = h.GetComponent<healthMessenger>();
				if (h.tag != "Player" && h.currentHealth > 0 && m) m.takeDamage(h.currentHealth + h.armor + 1);
			}
			driver.Wait(3);
		}
	}

	// All of them in one room: each takes damage and acts (moves or turns) with no script throwing,
	// then all die, and the room's count comes back to 0 and the room opens.
	[Fact]
	public void EveryEnemyActsThenDiesOutOfItsRoom () {
		var names = new List<string>();
		foreach (string[] s in spawners) names.Add(s[0]);
		roomData room = Enter(names.ToArray());
		var enemies = new Dictionary<string, GameObject>();
		var acted = new Dictionary<string, bool>();
		var last = new Dictionary<string, Vector3>();
		foreach (string[] s in spawners) {
			enemies[s[0]] = GameObject.Find(s[s.Length - 1] + "(Clone)");
			Assert.True(enemies[s[0]], s[0] + " was not spawned");
			last[s[0]] = enemies[s[0]].transform.position + enemies[s[0]].transform.forward;
			acted[s[0]] = false;
			// Half its health, as the player's shots would take: Speiga turns on the player, the
			// snail rolls and sets its turrets firing.
			health h = enemies[s[0]].GetComponent<health>();
			enemies[s[0]].GetComponent<healthMessenger>().takeDamage(h.maxHealth / 2);
			Assert.Equal(h.maxHealth / 2, h.currentHealth);
		}
		// Greebler, the slowest, waits 1.5 s in the dark before it charges.
		for (int i = 0; i < 120 && acted.ContainsValue(false); i++) {
			driver.Wait(1);
			foreach (string name in names) {
				if (!enemies[name]) continue;
				Vector3 pose = enemies[name].transform.position + enemies[name].transform.forward;
				if ((pose - last[name]).sqrMagnitude > 1e-6f) acted[name] = true;
				last[name] = pose;
			}
		}
		NoErrors();
		foreach (string name in names) Assert.True(acted[name], name + " did not act");
		KillAll(room);
		driver.Wait(20);
		NoErrors();
		Assert.Equal(0, room.enemies);
		Assert.True(room.opened);
		foreach (string name in names) Assert.False(enemies[name], name + " is still there");
		Assert.NotNull(GameObject.Find("deadBody(Clone)"));
		Assert.True(GameObject.Find("standDead(Clone)") || GameObject.Find("crouchDead(Clone)"));
	}

	// The battleship adds its seven planes to the room, which stays shut until they are down.
	[Fact]
	public void SummonedMinionsKeepTheRoomShut () {
		roomData room = Enter("Aurschwip");
		driver.Wait(3);
		Assert.Equal(8, room.enemies);
		GameObject.Find("SS_Aurschwip(Clone)").GetComponent<healthMessenger>().takeDamage(1000);
		driver.Wait(3);
		Assert.Equal(7, room.enemies);
		Assert.False(room.opened);
		KillAll(room);
		Assert.Equal(0, room.enemies);
		Assert.True(room.opened);
		NoErrors();
	}

	[Fact]
	public void BossBarShowsAndEmptiesWithTheBoss () {
		Enter("Hanz");
		driver.Wait(2);
		bossHealth bar = GameObject.Find("Boss Health").GetComponent<bossHealth>();
		Assert.Equal(500f, bar.currentHealth);
		Assert.True(bar.bar.renderer.enabled);
		healthMessenger hanz = GameObject.Find("Hanz(Clone)").GetComponent<healthMessenger>();
		hanz.takeDamage(200);
		Assert.Equal(300f, bar.currentHealth);
		driver.Wait(2);
		hanz.takeDamage(300);
		driver.Wait(2);
		Assert.Equal(0f, bar.currentHealth);
		Assert.False(bar.bar.renderer.enabled);
		NoErrors();
	}

	// Gilead sees the player, stands and shoots: its bullets take the player's health.
	[Fact]
	public void EnemyBulletHurtsThePlayer () {
		Enter("Gilead");
		driver.Wait(200);
		Assert.True(player.GetComponent<health>().currentHealth < 1000);
		Assert.NotNull(GameObject.Find("bullet(Clone)"));
		NoErrors();
	}

	// Lilith shows the fireball in her hand on every throw, not only the first.
	[Fact]
	public void LilithShowsHerFireballOnEveryThrow () {
		Enter("Lilith");
		GameObject fake = GameObject.Find("Lilith(Clone)").transform.FindChild("fakeFireBall").gameObject;
		int shown = 0;
		for (int i = 0; i < 600 && shown < 2; i++) {
			bool was = fake.activeSelf;
			driver.Wait(1);
			if (!was && fake.activeSelf) shown++;
		}
		Assert.Equal(2, shown);
		NoErrors();
	}

	// Attacks end with their windows: Greebler's lamps are lit only for the 1.5 s before his lunge,
	// not while he wanders after it; Omni's tentacles hit only in the slap's first half second.
	[Fact]
	public void BossAttacksEndWithTheirWindows () {
		Enter("Greebler", "Omni");
		greeblerAI greebler = GameObject.Find("Greebler(Clone)").GetComponent<greeblerAI>();
		omniAI omni = GameObject.Find("Omni(Clone)").GetComponent<omniAI>();
		int lit = 0, slaps = 0;
		for (int i = 0; i < 540; i++) {
			driver.Wait(1);
			if (greebler.lamp1.intensity > 0) lit++;
			bool window = omni.slapCooldown < 0 && omni.slapCooldown > -0.5f;
			Assert.Equal(window, omni.tentacles[0].enabled);
			if (window) slaps++;
		}
		Assert.InRange(lit, 80, 95);
		Assert.True(slaps > 0);
		NoErrors();
	}

	// The ghost takes no bullets (no messenger, layer 2, untagged) until the player has the knife.
	[Fact]
	public void GhostIsBulletProofUntilThePlayerHasTheKnife () {
		player = game.Play(prefsFile);
		GameObject ghost = (GameObject)Object.Instantiate(enemyPrefabs.Ghost(), new Vector3(0, 0, 6), Quaternion.identity);
		bool fired = false;
		for (int i = 0; i < 60 && !fired; i++) {
			driver.Wait(1);
			fired = GameObject.Find("homey(Clone)") != null;
		}
		Assert.True(fired);
		Assert.Null(ghost.GetComponent<healthMessenger>());
		Assert.Equal(2, ghost.layer);
		player.GetComponent<controls>().knife = true;
		driver.Wait(20);
		Assert.Equal(11, ghost.layer);
		Assert.Equal("Character", ghost.tag);
		ghost.GetComponent<healthMessenger>().takeDamage(400);
		driver.Wait(2);
		Assert.False(ghost);
		Assert.NotNull(GameObject.Find("deadBody(Clone)"));
		NoErrors();
	}
}
