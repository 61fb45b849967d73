// Items, pickups, the shop and gambling (issue 9), from a selected character in the start's scene: buying
// with "Use", weapon swaps, powerups, loot, the lever and the coin of fate; then the rules they rest on
// (the price tag, free items, itemSpawner's look-ups, guns only).
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Each fact starts a run through game.Play with the test's prefs file and keeps that player's
/// controls in c, so every helper below that reads c (Ahead, money, flags) needs Play to have run
/// first.
/// </summary>
public class itemTests : world {
	controls c;

	GameObject Play () {
		GameObject p = game.Play(prefsFile);
		c = p.GetComponent<controls>();
		driver.Wait(10);	// the select click's short paralysis
		return p;
	}

	// Where the player looks, within the 3 units that "Use" reaches.
	Vector3 Ahead { get { return c.cam.transform.position + c.cam.transform.forward * 2; } }

	/// <summary>
	/// Reads a public GameObject field of itemSpawner by its name through reflection, from the
	/// spawner prefab itemPrefabs gives. A misspelled name makes GetField return null, and the
	/// GetValue call then throws, failing the test at once.
	/// </summary>
	static GameObject Prefab (string field) {
		return (GameObject)typeof(itemSpawner).GetField(field).GetValue(itemPrefabs.Spawner().GetComponent<itemSpawner>());
	}

	/// <summary>
	/// Sets free right after Instantiate, before any driver.Wait steps a frame, so the item is
	/// already free or priced by the time it first runs.
	/// </summary>
	static itemPickup Spawn (string field, Vector3 at, bool free = false) {
		itemPickup item = ((GameObject)Object.Instantiate(Prefab(field), at, Quaternion.identity)).GetComponent<itemPickup>();
		item.free = free;
		return item;
	}

	/// <summary>
	/// The price tag is the TextMesh on the child named Text. The rules tests below check only how
	/// it ends, "$75" or "H 2".
	/// </summary>
	static string Tag (itemPickup item) {
		return item.transform.FindChild("Text").GetComponent<TextMesh>().text;
	}

	/// <summary>
	/// Counts every itemPickup in the scene, including those the start's own scene placed, so the
	/// tests compare counts against a count taken before.
	/// </summary>
	static itemPickup[] Items () {
		return (itemPickup[])Object.FindObjectsOfType(typeof(itemPickup));
	}

	// ---- The jobs ----

	// Too poor, the player leaves it; with the price, "Use" takes it.
	[Fact]
	public void UseBuysTheItemLookedAtForItsPrice () {
		Play();
		itemPickup hook = Spawn("hook", Ahead);
		driver.Wait(1);
		// 149 is one short. The second try at 150 leaves exactly 0, so the hook costs 150.
		c.money = 149;
		float damage = c.damage;
		driver.Run("Use");
		driver.Wait(1);
		// Unity's overloaded == null is true once an object is destroyed. Here the item must still
		// exist after the failed buy.
		Assert.False(hook == null);
		Assert.Equal(149, c.money);
		Assert.False(c.hook);
		Assert.False(game.Cheevos.hook);
		c.money = 150;
		driver.Run("Use");
		driver.Wait(1);
		Assert.True(hook == null);
		Assert.Equal(0, c.money);
		Assert.True(c.hook);
		Assert.True(game.Cheevos.hook);
		// The third argument is the precision: taking the hook adds 0.15 to damage, checked to 3
		// decimal places.
		Assert.Equal(damage + 0.15f, c.damage, 3);
		// The bought item's name is shown on the Item Name clone that the purchase creates.
		Assert.Equal("Hook", GameObject.Find("Item Name(Clone)").GetComponent<TextMesh>().text);
		NoErrors();
	}

	[Fact]
	public void BoughtGunSwapsAndLeavesTheOldOneFree () {
		Play();
		// The gun held before the swap. Its pickup should then lie in the scene under that name
		// plus "(Clone)".
		string old = c.myGun;
		Spawn("crossbow", Ahead);
		driver.Wait(1);
		// 125 buys the crossbow exactly, leaving 0.
		c.money = 125;
		driver.Run("Use");
		driver.Wait(1);
		Assert.Equal("Crossbow", c.myGun);
		Assert.Equal(0, c.money);
		Assert.True(c.crossbow.gameObject.activeSelf);
		// The old gun comes back as a free pickup tagged Item, so it can be taken again without
		// paying.
		itemPickup dropped = GameObject.Find(old + "(Clone)").GetComponent<itemPickup>();
		Assert.True(dropped.free);
		Assert.Equal("Item", dropped.tag);
		NoErrors();
	}

	[Fact]
	public void UsedPowerupReplacesTheHeldOneWhichDrops () {
		Play();
		// The assault powerup prefab is reached through the hook pickup's assault field.
		Object.Instantiate(Prefab("hook").GetComponent<itemPickup>().assault, Ahead, Quaternion.identity);
		driver.Wait(1);
		// A powerup is held first so the swap can be seen: Slowmo's pickup appears in the scene
		// and Assault's is gone.
		c.currentPowerup = "Slowmo";
		driver.Run("Use");
		driver.Wait(1);
		Assert.Equal("Assault", c.currentPowerup);
		Assert.True(c.ASSAULT.gameObject.activeSelf);
		Assert.Null(GameObject.Find("assault Powerup(Clone)"));
		Assert.NotNull(GameObject.Find("slowmo Powerup(Clone)"));
		NoErrors();
	}

	// A loot drop by the dead one's rolls (one in 1: always), pulled in by the magnet and touched.
	[Fact]
	public void DroppedLootTouchedAddsItsAmount () {
		GameObject p = Play();
		health h = p.GetComponent<health>();
		// One below full, so the heart drop can be seen to fill health back to max.
		h.currentHealth = h.maxHealth - 1;
		GameObject dead = build.Obj("Dead One", null, p.transform.position + p.transform.forward * 3);
		spawnObjectsOnDeath drops = dead.AddComponent<spawnObjectsOnDeath>();
		itemPrefabs.FillLoot(drops);
		// Chances and maxima of 1 make each of the five kinds drop exactly one. By the same
		// one-in-N reading, a powerup chance of 1000000 makes a powerup about one in a million.
		drops.healthChance = drops.armorChance = drops.bombChance = drops.moneyChance = drops.ammoChance = 1;
		drops.maxHealth = drops.maxArmor = drops.maxBombs = drops.maxMoney = drops.maxAmmo = 1;
		drops.powerupChance = 1000000;
		driver.Wait(1);
		float armor = h.armor, super = c.superCharge;
		int bombs = c.bombs, money = c.money;
		// Destroying the holder triggers the drop. The 60 frames give the magnet time to pull each
		// pickup to the player.
		Object.Destroy(dead);
		driver.Wait(60);
		Assert.Equal(h.maxHealth, h.currentHealth);
		Assert.Equal(armor + 1, h.armor);
		Assert.Equal(bombs + 1, c.bombs);
		Assert.Equal(money + 1, c.money);
		Assert.Equal(super + 5, c.superCharge);
		// No addMoney object is left, so the money pickup was taken rather than left lying.
		Assert.Empty(Object.FindObjectsOfType(typeof(addMoney)));
		NoErrors();
	}

	// With the start's odds, deaths in a row drop varying sets, and a heart drop is 1..maxHealth.
	[Fact]
	public void LootRollsItsOddsAtEachDeath () {
		GameObject p = Play();
		HashSet<string> sets = new HashSet<string>();
		for (int n = 0; n < 30; n++) {
			// Each dead one stands 40 units out on x and z, away from the player, unlike the 3
			// units ahead in the test above.
			GameObject dead = build.Obj("Dead One", null, p.transform.position + new Vector3(40, 0, 40));
			spawnObjectsOnDeath drops = dead.AddComponent<spawnObjectsOnDeath>();
			itemPrefabs.FillLoot(drops);
			driver.Wait(1);
			// Counts before and after each death are subtracted kind by kind, so pickups left from
			// earlier rounds cancel out. For example, before {2,0,1,3,0} and after {3,0,1,5,0}
			// record the set "1,0,0,2,0".
			int[] before = Loot();
			Object.Destroy(dead);
			driver.Wait(1);
			int[] after = Loot();
			for (int i = 0; i < after.Length; i++) after[i] -= before[i];
			// Only the heart count is range-checked, because one death may drop several hearts, up
			// to maxHealth.
			if (after[0] > 0) Assert.InRange(after[0], 1, drops.maxHealth);
			sets.Add(string.Join(",", after));
		}
		// If all 30 deaths give the same set, the test fails.
		Assert.True(sets.Count > 1);
		NoErrors();
	}

	/// <summary>
	/// The five loot pickup kinds in a fixed order: health, armor, bomb, money, ammo. Index 0 is
	/// the heart count checked above.
	/// </summary>
	static int[] Loot () {
		System.Type[] kinds = { typeof(addHealth), typeof(addArmor), typeof(addBomb), typeof(addMoney), typeof(addAmmo) };
		return System.Array.ConvertAll(kinds, t => Object.FindObjectsOfType(t).Length);
	}

	// "Use" on the lever, prompted: $10, the reels spin and stop on faces.
	[Fact]
	public void LeverPullTakesTenDollarsAndTheReelsStop () {
		Play();
		// The room is placed at this offset from Ahead. The prompt check that follows confirms the
		// bandit is then within Use reach.
		GameObject room = build.Obj("Casino", null, Ahead - new Vector3(1.25f, 1.75f, 3.25f));
		itemPrefabs.FillCasinoRoom(room);
		oneArmedBandit bandit = room.transform.FindChild("One Armed Bandit").GetComponent<oneArmedBandit>();
		driver.Wait(1);
		// GUI.labels collects the labels drawn. The prompt shows with no input, just from looking.
		Assert.Contains("Press [Use] to pull lever ($10)", GUI.labels);
		c.money = 15;
		driver.Run("Use");
		// There is no Wait between Use and these checks: the $10 (15 to 5) and the spin start
		// within the frame the input runs.
		Assert.Equal(5, c.money);
		Assert.True(bandit.speed > 0);
		Assert.Equal("Untagged", bandit.arm.tag);
		// The reels get up to 400 frames to stop. Each face must then rest on a multiple of 90
		// degrees.
		for (int i = 0; i < 400 && bandit.speed > 0; i++) driver.Wait(1);
		foreach (int face in bandit.side) Assert.Contains(face, new int[] { 0, 90, 180, 270 });
		NoErrors();
	}

	// Heads: every stat up; tails: 3 max health down.
	[Fact]
	public void CoinOfFateLandsAndRaisesOrLowersStats () {
		GameObject p = Play();
		float max = p.GetComponent<health>().maxHealth;
		// Spawned free at the player's own position, so touching it takes it without Use or
		// payment.
		Spawn("coinOfate", p.transform.position, true);
		driver.Wait(2);
		Assert.True(c.coinOfate);
		// The flip is a separate coinofFate object. The loop waits up to 600 frames for Unity to
		// report it destroyed.
		coinofFate coin = ((coinofFate[])Object.FindObjectsOfType(typeof(coinofFate)))[0];
		for (int i = 0; i < 600 && coin != null; i++) driver.Wait(1);
		Assert.True(coin == null);
		float now = p.GetComponent<health>().maxHealth;
		// Either outcome passes: max health +2 for heads, -3 for tails.
		Assert.True(now == max + 2 || now == max - 3, "max health " + now);
		NoErrors();
	}

	// ---- The rules ----

	[Fact]
	public void PriceIsTheNumberAfterTheLastDollarSign () {
		Play();
		// Put at z 10, out of the way, so only the direct pickUp calls below can take it.
		itemPickup hook = Spawn("hook", new Vector3(0, 2, 10));
		driver.Wait(1);
		Assert.Equal("Hook", hook.getName());
		c.money = 149;
		// 149 does not cover 150, so this call leaves both money and the hook as they were.
		hook.pickUp(c.money, 4);
		driver.Wait(1);
		Assert.False(c.hook);
		Assert.Equal(149, c.money);
		// halfOff rewrites the tag to $75, and the next pickUp charges that price: 149 - 75 = 74.
		hook.halfOff();
		Assert.EndsWith("$75", Tag(hook));
		hook.pickUp(c.money, 4);
		driver.Wait(1);
		Assert.True(c.hook);
		Assert.Equal(74, c.money);
		Assert.True(hook == null);
		NoErrors();
	}

	[Fact]
	public void BloodyDoubloonPricesItemsInHealth () {
		GameObject p = Play();
		health h = p.GetComponent<health>();
		// With the doubloon, the tag reads "H 2" and the price comes out of health.
		c.bloodydoubloon = true;
		itemPickup hook = Spawn("hook", new Vector3(0, 2, 10));
		driver.Wait(1);
		Assert.EndsWith("H 2", Tag(hook));
		Assert.Equal("Hook", hook.getName());
		// A second argument of 1 is below the 2-health price, so nothing is bought. Passing the
		// current health succeeds and lowers health by 2.
		hook.pickUp(c.money, 1);
		driver.Wait(1);
		Assert.False(c.hook);
		float before = h.currentHealth;
		hook.pickUp(0, (int)before);
		driver.Wait(1);
		Assert.True(c.hook);
		Assert.Equal(before - 2, h.currentHealth);
		NoErrors();
	}

	[Fact]
	public void FreeItemIsTakenOnTouchAtNoCost () {
		GameObject p = Play();
		int money = c.money;
		itemPickup hook = Spawn("hook", p.transform.position, true);
		driver.Wait(2);
		Assert.True(c.hook);
		Assert.Equal(money, c.money);
		Assert.True(hook == null);
		// Taking the item leaves an object named ITEM in the scene.
		Assert.NotNull(GameObject.Find("ITEM"));
		NoErrors();
	}

	// Named items never repeat: not one the player holds, not one already in the scene.
	[Fact]
	public void SpawnerSkipsHeldAndPresentItems () {
		Play();
		// Holding bubbleGum must keep gumPrefab from being rolled. The hook put at y -50 is
		// already present, so no spawner may roll another.
		c.bubbleGum = true;
		Spawn("hook", new Vector3(0, -50, 0));
		int before = Items().Length;
		// 40 spawners in a row at z 60, three units apart.
		for (int i = 0; i < 40; i++) Object.Instantiate(itemPrefabs.Spawner(), new Vector3(i * 3 - 60, 2, 60), Quaternion.identity);
		driver.Wait(1);
		var seen = new HashSet<string>();
		foreach (itemPickup item in Items()) {
			string name = item.name;
			Assert.NotEqual("gumPrefab(Clone)", name);
			// Kinds that stack (armors, bombs, healths, mystery, holywater, tar, powerofgods) may
			// repeat. Any other "Prefab(Clone)" name must appear only once.
			if (name.Contains("Prefab(Clone)") && !name.StartsWith("armors") && !name.StartsWith("bombs") && !name.StartsWith("healths")
				&& !name.StartsWith("mystery") && !name.StartsWith("holywater") && !name.StartsWith("tar") && !name.StartsWith("powerofgods"))
				Assert.True(seen.Add(name), name + " twice");
		}
		// Each spawner adds exactly one pickup.
		Assert.Equal(before + 40, Items().Length);
		NoErrors();
	}

	[Fact]
	public void GunsOnlySpawnerRollsGunsNotTheHeldOnes () {
		Play();
		int before = Items().Length;
		GameObject room = build.Obj("Armory", null, new Vector3(0, 0, 60));
		// Ten armory fills into one room put their guns at z 60, and the loop uses that z to tell
		// them from other items.
		for (int i = 0; i < 10; i++) itemPrefabs.FillArmoryRoom(room);
		driver.Wait(1);
		var seen = new HashSet<string>();
		foreach (itemPickup item in Items()) {
			if (item.transform.position.z != 60) continue;
			Assert.False(item.free);
			Assert.Null(item.GetComponent<SphereCollider>());
			Assert.True(seen.Add(item.name), item.name + " twice");
			Assert.NotEqual(c.myGun + "(Clone)", item.name);
			Assert.NotEqual(c.myAltGun + "(Clone)", item.name);
		}
		// Ten rolls must give ten distinct guns, none matching the held main or alt gun.
		Assert.Equal(10, seen.Count);
		Assert.Equal(before + 10, Items().Length);
		NoErrors();
	}

	// A cleared room's reward: Hanz leaves his pistol or his coat; another boss its drop and, without
	// "Heavy hitter", a free item instead of the trident.
	[Fact]
	public void RewardRollsOneOfItsPrizes () {
		Play();
		// Reward builds the reward holder for the named boss inside a new room. The holders are
		// checked only after being activated.
		GameObject hanz = itemPrefabs.Reward(build.Obj("Hanz Room", null, new Vector3(0, 0, 60)), "Hanz");
		GameObject dobee = itemPrefabs.Reward(build.Obj("Dobee Room", null, new Vector3(0, 0, 90)), "Dobee");
		driver.Wait(1);
		// Rewards roll once activated. Two frames later Hanz's holder has exactly one child, and
		// it is free.
		hanz.SetActive(true);
		dobee.SetActive(true);
		driver.Wait(2);
		Assert.Equal(1, hanz.transform.childCount);
		Assert.True(hanz.transform.GetChild(0).GetComponent<itemPickup>().free);
		// Dobee's holder has no Trident child. The free item given instead is found by lying
		// within 0.1 of the holder.
		Assert.Null(dobee.transform.FindChild("Trident"));
		Assert.NotNull(dobee.transform.FindChild("Dobee's Blubber"));
		Assert.Contains(Items(), i => i.free && (i.transform.position - dobee.transform.position).magnitude < 0.1f);
		NoErrors();
	}

	// Shot down, the barrel explodes: the blast hurts what stands by (the player a flat 1).
	[Fact]
	public void BarrelExplodesWhenItsHealthIsGone () {
		GameObject p = Play();
		// The barrel stands 3 ahead and 1.25 down, close enough for its blast to reach the player.
		GameObject barrel = itemPrefabs.Barrel(build.Obj("Barrel Room", null, p.transform.position + new Vector3(0, -1.25f, 3)), Vector3.zero);
		driver.Wait(2);
		// After two frames, its flame clone sits under "Code and stuff".
		Assert.NotNull(barrel.transform.FindChild("Code and stuff/Flame(Clone)"));
		health h = p.GetComponent<health>();
		// Health and armor are summed because damage takes armor first. The blast must lower the
		// sum by exactly 1.
		float hp = h.currentHealth + h.armor;
		// 5 damage through the messenger empties the barrel's health, and two frames later Unity's
		// == null is true for it.
		barrel.GetComponent<healthMessenger>().takeDamage(5);
		driver.Wait(2);
		Assert.True(barrel == null);
		Assert.NotNull(GameObject.Find("Barrel Explosion(Clone)"));
		Assert.Equal(hp - 1, h.currentHealth + h.armor);
		NoErrors();
	}
}
