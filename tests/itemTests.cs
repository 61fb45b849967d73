// Items, pickups, the shop and gambling: the jobs through the start's scene, and the rules they rest on
// (price tags, free items, itemSpawner's look-ups, guns only).
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class itemTests : world {
	controls player;

	// The least the item scripts look up: "Player" (its controls asleep), "Achievements", the GUI anchors.
	void Stage () {
		build.NewScene();
		GameObject p = build.Obj("Player", null, new Vector3(0, 1, 0));
		p.tag = "Player";
		p.AddComponent<CharacterController>();
		health h = p.AddComponent<health>();
		h.currentHealth = h.maxHealth = 4;
		player = p.AddComponent<controls>();
		player.enabled = false;
		build.Obj("Achievements").AddComponent<achievementData>().enabled = false;
		build.Obj("GUI ITEM LOCATION", build.Obj("GUI Camera").transform);
		build.Obj("Audio Source").AddComponent<AudioSource>();
	}

	static GameObject Prefab (string field) {
		return (GameObject)typeof(itemSpawner).GetField(field).GetValue(itemPrefabs.Spawner().GetComponent<itemSpawner>());
	}

	static itemPickup Spawn (string field, Vector3 at, bool free = false) {
		itemPickup item = ((GameObject)Object.Instantiate(Prefab(field), at, Quaternion.identity)).GetComponent<itemPickup>();
		item.free = free;
		return item;
	}

	static string Tag (itemPickup item) {
		return item.transform.FindChild("Text").GetComponent<TextMesh>().text;
	}

	[Fact]
	public void PriceIsTheNumberAfterTheLastDollarSign () {
		Stage();
		itemPickup hook = Spawn("hook", new Vector3(0, 1, 10));
		Host.Step();
		Assert.Equal("Hook", hook.getName());
		player.money = 149;
		hook.pickUp(player.money, 4);
		Host.Step();
		Assert.False(player.hook);
		Assert.Equal(149, player.money);
		hook.halfOff();
		Assert.EndsWith("$75", Tag(hook));
		hook.pickUp(player.money, 4);
		Host.Step();
		Assert.True(player.hook);
		Assert.Equal(74, player.money);
		Assert.True(hook == null);
		NoErrors();
	}

	[Fact]
	public void BloodyDoubloonPricesItemsInHealth () {
		Stage();
		player.bloodydoubloon = true;
		itemPickup hook = Spawn("hook", new Vector3(0, 1, 10));
		Host.Step();
		Assert.EndsWith("H 2", Tag(hook));
		Assert.Equal("Hook", hook.getName());
		hook.pickUp(0, 1);
		Host.Step();
		Assert.False(player.hook);
		hook.pickUp(0, 4);
		Host.Step();
		Assert.True(player.hook);
		Assert.Equal(2f, player.GetComponent<health>().currentHealth);
		NoErrors();
	}

	[Fact]
	public void FreeItemIsTakenOnTouchAtNoCost () {
		Stage();
		itemPickup hook = Spawn("hook", new Vector3(0, 1, 0), true);
		Host.Step(2);
		Assert.True(player.hook);
		Assert.Equal(0, player.money);
		Assert.True(hook == null);
		Assert.Equal("Hook", GameObject.Find("Item Name(Clone)").GetComponent<TextMesh>().text);
		Assert.NotNull(GameObject.Find("ITEM"));
		NoErrors();
	}

	// Named items never repeat: not the one the player holds, not one already in the scene.
	[Fact]
	public void SpawnerSkipsHeldAndPresentItems () {
		Stage();
		player.bubbleGum = true;
		Spawn("hook", new Vector3(0, -50, 0));
		for (int i = 0; i < 40; i++) Object.Instantiate(itemPrefabs.Spawner(), new Vector3(i * 3, 1, 20), Quaternion.identity);
		Host.Step();
		var seen = new HashSet<string>();
		foreach (itemPickup item in (itemPickup[])Object.FindObjectsOfType(typeof(itemPickup))) {
			string name = item.name;
			Assert.NotEqual("gumPrefab(Clone)", name);
			if (name.Contains("Prefab(Clone)") && !name.StartsWith("armors") && !name.StartsWith("bombs") && !name.StartsWith("healths")
				&& !name.StartsWith("mystery") && !name.StartsWith("holywater") && !name.StartsWith("tar") && !name.StartsWith("powerofgods"))
				Assert.True(seen.Add(name), name + " twice");
		}
		Assert.Equal(41, ((itemPickup[])Object.FindObjectsOfType(typeof(itemPickup))).Length);
		NoErrors();
	}

	[Fact]
	public void GunsOnlySpawnerRollsGunsNotTheHeldOnes () {
		Stage();
		player.myGun = "Shotgun";
		player.myAltGun = "Cannon";
		GameObject room = build.Obj("Armory");
		for (int i = 0; i < 10; i++) itemPrefabs.FillArmoryRoom(room);
		Host.Step();
		var seen = new HashSet<string>();
		foreach (itemPickup item in (itemPickup[])Object.FindObjectsOfType(typeof(itemPickup))) {
			Assert.False(item.free);
			Assert.Null(item.GetComponent<SphereCollider>());
			Assert.True(seen.Add(item.name), item.name + " twice");
			Assert.NotEqual("Shotgun(Clone)", item.name);
			Assert.NotEqual("Cannon(Clone)", item.name);
		}
		Assert.Equal(10, seen.Count);
		NoErrors();
	}

	[Fact]
	public void TouchedLootAddsItsAmount () {
		Stage();
		GameObject dropper = build.Obj("Dropper");
		dropper.SetActive(false);
		spawnObjectsOnDeath drops = dropper.AddComponent<spawnObjectsOnDeath>();
		itemPrefabs.FillLoot(drops);
		player.GetComponent<health>().currentHealth = 2;
		player.maxSuperCharge = 100;
		foreach (GameObject loot in new GameObject[] { drops.health, drops.armor, drops.bomb, drops.money, drops.ammo })
			Object.Instantiate(loot, player.transform.position, Quaternion.identity);
		Host.Step(2);
		Assert.Equal(3f, player.GetComponent<health>().currentHealth);
		Assert.Equal(1f, player.GetComponent<health>().armor);
		Assert.Equal(2, player.bombs);
		Assert.Equal(1, player.money);
		Assert.Equal(5f, player.superCharge);
		Assert.Empty(Object.FindObjectsOfType(typeof(addHealth)));
		NoErrors();
	}

	[Fact]
	public void PulledLeverSpinsTheReelsUntilTheyStopOnFaces () {
		Stage();
		GameObject room = build.Obj("Casino");
		itemPrefabs.FillCasinoRoom(room);
		oneArmedBandit bandit = room.transform.FindChild("One Armed Bandit").GetComponent<oneArmedBandit>();
		Host.Step();
		bandit.gamble();
		Assert.Equal("Untagged", bandit.arm.tag);
		for (int i = 0; i < 360 && bandit.speed > 0; i++) Host.Step();
		Assert.True(bandit.speed <= 0);
		foreach (int face in bandit.side) Assert.Contains(face, new int[] { 0, 90, 180, 270 });
		NoErrors();
	}

	[Fact]
	public void CoinOfFateLandsAndChangesStats () {
		Stage();
		build.Box(build.Obj("Floor", null, new Vector3(0, -0.5f, 0)), new Vector3(40, 1, 40));
		Spawn("coinOfate", new Vector3(0, 1, 0), true);
		Host.Step(2);
		Assert.True(player.coinOfate);
		coinofFate coin = ((coinofFate[])Object.FindObjectsOfType(typeof(coinofFate)))[0];
		Host.Step(600);
		Assert.True(coin == null);
		float max = player.GetComponent<health>().maxHealth;
		Assert.True(max == 6 || max == 1, "max health " + max);
		NoErrors();
	}
}
