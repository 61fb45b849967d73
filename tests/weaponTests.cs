// The player's jobs through controls.cs, from a character picked in the start's menu: moving and
// looking, every main and alt gun, bombs, powerups and use; then the rules they rest on (fire-rate
// timers, charges, the damage controls puts on a projectile).
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class weaponTests : world {
	controls c;

	// Dynomite (grenade launcher, Tenchi Sword, 25 bombs) unless asked otherwise, standing in the spawn room.
	controls Play (int character = 3) {
		c = game.Play(prefsFile, character).GetComponent<controls>();
		driver.Wait(20);
		Assert.True(c.enabled);
		return c;
	}

	// Puts the prefab on the floor 1.5 ahead.
	GameObject Ahead (GameObject prefab) {
		Vector3 at = c.transform.position + new Vector3(0, -2 + prefab.GetComponent<Collider>().bounds.extents.y, 1.5f);
		return (GameObject)Object.Instantiate(prefab, at, Quaternion.identity);
	}

	// Looks down at the prefab put ahead, runs the input, looks up again.
	void LookDownAt (GameObject prefab, string input) {
		Ahead(prefab);
		driver.Run("Mouse Y=-5");
		driver.Run(input);
		driver.Run("Mouse Y=5");
	}

	// Takes the gun lying ahead with "Use", as a dropped gun (free).
	void Take (string gun) {
		GameObject go = itemPrefabs.Weapon(gun);
		go.GetComponent<itemPickup>().free = true;
		LookDownAt(go, "Use");
		go.GetComponent<itemPickup>().free = false;
	}

	// An enemy: a box with health, tagged as enemies are, the distance ahead of the camera; with a
	// (kinematic) Rigidbody it also meets triggers that move with the player.
	health Enemy (float ahead, bool body = false) {
		Transform view = c.cam.transform;
		GameObject e = build.Obj("Target", null, view.position + view.forward * ahead);
		e.tag = "Character";
		build.Box(e, new Vector3(2, 2, 1));
		if (body) build.Body(e, false).isKinematic = true;
		health h = e.AddComponent<health>();
		h.currentHealth = h.maxHealth = 100;
		driver.Wait(1);
		return h;
	}

	static void Hold (string input, int frames) {
		for (int i = 0; i < frames; i++) driver.Run(input);
	}

	static int Count (string name) {
		int n = 0;
		foreach (GameObject go in Host.RootObjects()) if (go.name == name) n++;
		return n;
	}

	static T Last<T> (string name) where T : Component {
		T found = null;
		foreach (GameObject go in Host.RootObjects()) if (go.name == name) found = go.GetComponent<T>();
		return found;
	}

	// ---- the jobs ----

	[Fact]
	public void WalkingTurningAndJumping () {
		Play();
		Vector3 start = c.transform.position;
		Hold("Walk forward/backward=1", 30);
		Assert.InRange(c.transform.position.z - start.z, 0.4f * c.speed, 0.6f * c.speed);
		driver.Run("Mouse X=3");
		Assert.Equal(3 * c.sensitivityX, c.rotationX, 3);
		Vector3 turned = c.transform.position;
		Hold("Strafe left/right=1", 30);
		Vector3 went = c.transform.position - turned;
		Assert.Equal(-System.Math.Tan(c.rotationX * Mathf.Deg2Rad), went.z / went.x, 2);
		driver.Run("Mouse Y=2");
		Assert.Equal(2 * c.sensitivityY, c.rotationY, 3);
		PlayerPrefs.SetInt("Invert Mouse", 1);
		game.Menu.loadOptions();
		driver.Run("Mouse Y=2");
		Assert.Equal(0, c.rotationY, 3);
		float floor = c.transform.position.y;
		driver.Run("Jump");
		driver.Wait(15);
		Assert.True(c.transform.position.y > floor + 1);
		driver.Wait(60);
		Assert.Equal(floor, c.transform.position.y, 2);
		Assert.True(c.GetComponent<CharacterController>().isGrounded);
		NoErrors();
	}

	// Each main gun, held (or charged and let go) as its fire method wants, harms an enemy in front.
	[Theory]
	[InlineData("Shotgun", 1, 0)]
	[InlineData("M14", 1, 0)]
	[InlineData("Crossbow", 70, 0)]
	[InlineData("Gilead's Gun", 5, 0)]
	[InlineData("Grenade Launcher", 1, 60)]
	[InlineData("Sickle", 30, 0)]
	[InlineData("Rocket Launcher", 70, 0)]
	[InlineData("Trident", 20, 0)]
	[InlineData("Laser Shotgun", 10, 0)]
	[InlineData("Flak Cannon", 1, 0)]
	public void FireHarmsTheEnemyInFront (string gun, int held, int fuse) {
		Play();
		Take(gun);
		Assert.Equal(gun, c.myGun);
		health enemy = Enemy(5);
		Hold("Fire", held);
		driver.Wait(20 + fuse);
		Assert.True(enemy.currentHealth < 100, gun + " left the enemy at " + enemy.currentHealth);
		NoErrors();
	}

	// "Activate Superweapon" swaps to the alt gun taken, and it fires on the super charge.
	[Theory]
	[InlineData("Blowfish Gun", 1, 30)]
	[InlineData("Laser Rifle", 5, 10)]
	[InlineData("Tenchi Sword", 1, 10)]
	[InlineData("Hanz Pistol", 1, 10)]
	[InlineData("Cannon", 1, 180)]
	[InlineData("Annihilator", 1, 5)]
	[InlineData("Recoil Rifle", 1, 20)]
	public void AltGunFiresOnTheSuperCharge (string gun, int held, int after) {
		Play();
		Take(gun);
		Assert.Equal(gun, c.myAltGun);
		c.superCharge = 100;
		driver.Run("Activate Superweapon");
		Assert.False(c.usingMain);
		Assert.False(c.nadeLauncher.gameObject.activeSelf);
		health enemy = Enemy(2.5f, true);
		Vector3 at = c.transform.position;
		float goods = c.money + c.bombs + c.GetComponent<health>().armor;
		Hold("Fire", held);
		driver.Wait(after);
		Assert.True(c.superCharge < 100);
		if (gun == "Annihilator") Assert.True(c.money + c.bombs + c.GetComponent<health>().armor > goods);
		else if (gun == "Recoil Rifle") Assert.True(c.transform.position.z < at.z - 1);
		else Assert.True(enemy.currentHealth < 100, gun + " left the enemy at " + enemy.currentHealth);
		NoErrors();
	}

	[Fact]
	public void ThrownBombLeavesTheCountAndExplodes () {
		Play();
		health enemy = Enemy(3);
		driver.Run("Bomb");
		Assert.Equal(24, c.bombs);
		Assert.Equal(1, Count("grenade(Clone)"));
		driver.Wait(70);
		Assert.Equal(0, Count("grenade(Clone)"));
		Assert.Equal(1, Count("explosion(Clone)"));
		Assert.True(enemy.currentHealth < 100);
		c.bombs = 0;
		driver.Run("Bomb");
		Assert.Equal(0, Count("grenade(Clone)"));
		NoErrors();
	}

	// With the Cherry Bomb a bomb bursts into three more, and each of them explodes.
	[Fact]
	public void CherryBombBurstsIntoMoreBombs () {
		Play();
		c.cherrybomb = true;
		driver.Run("Bomb");
		driver.Wait(65);
		Assert.Equal(1, Count("cherry burst(Clone)"));
		driver.Wait(65);
		Assert.Equal(3, Count("explosion(Clone)"));
		NoErrors();
	}

	// Picked up with "Use", started with "Use Powerup": Assault doubles damage and rate of fire
	// until its cooldown runs out.
	[Fact]
	public void PowerupActsAndCoolsDown () {
		Play();
		spawnObjectsOnDeath drops = build.Prefab(build.Obj("drops")).AddComponent<spawnObjectsOnDeath>();
		itemPrefabs.FillLoot(drops);
		LookDownAt(drops.assault, "Use");
		Assert.Equal("Assault", c.currentPowerup);
		float damage = c.damage, rate = c.rateOfFire;
		driver.Run("Use Powerup");
		Assert.Equal(2 * damage, c.damage, 4);
		Assert.Equal(2 * rate, c.rateOfFire, 4);
		Assert.True(c.power.gameObject.activeSelf);
		Assert.Equal("NULL", c.currentPowerup);
		Assert.InRange(c.powerupCooldown, 29.9f, 30);
		c.powerupCooldown = 0.05f;
		driver.Wait(5);
		Assert.Equal(damage, c.damage, 4);
		Assert.Equal(rate, c.rateOfFire, 4);
		Assert.False(c.power.gameObject.activeSelf);
		NoErrors();
	}

	// Within reach, a gun shows its prompt and "Use" takes it, dropping the held one (the lever's
	// prompt and pull: itemTests.LeverPullTakesTenDollarsAndTheReelsStop).
	[Fact]
	public void UseTakesTheItemLookedAt () {
		Play();
		GameObject m14 = itemPrefabs.Weapon("M14");
		m14.GetComponent<itemPickup>().free = true;
		Ahead(m14);
		driver.Run("Mouse Y=-5");
		driver.Run("");
		Assert.Contains("Press [Use] to pick up M14", GUI.labels);
		driver.Run("Use");
		driver.Run("Mouse Y=5");
		m14.GetComponent<itemPickup>().free = false;
		Assert.Equal("M14", c.myGun);
		Assert.True(c.m14.gameObject.activeSelf);
		Assert.Equal(1, Count("Grenade Launcher(Clone)"));
		Assert.Equal(0, Count("M14(Clone)"));
		NoErrors();
	}

	// ---- the rules ----

	// A held gun fires again once its timer, set to the gun's interval, has run down at the rate of fire.
	[Theory]
	[InlineData("M14", 0.15f)]
	[InlineData("Shotgun", 0.75f)]
	[InlineData("Grenade Launcher", 1f)]
	public void HeldGunFiresEveryIntervalOverTheRateOfFire (string gun, float interval) {
		Play();
		Take(gun);
		List<AudioClip> shots = c.audio.oneShots;
		List<int> at = new List<int>();
		for (int i = 0; i < 150; i++) {
			int before = shots.Count;
			driver.Run("Fire");
			if (shots.Count > before) at.Add(i);
		}
		Assert.True(at.Count >= 3);
		float wait = interval / c.rateOfFire;
		for (int i = 1; i < at.Count; i++) Assert.InRange((at[i] - at[i - 1]) * Host.frameTime, wait, wait + Host.frameTime);
		NoErrors();
	}

	// The shot carries its base damage times the player's damage plus rage (the laser rifle's
	// bit: damage × 1.3 plus rage; the rocket's blast a further 1.25).
	[Theory]
	[InlineData("M14", "bullet", "damage", 2f, 1f)]
	[InlineData("Shotgun", "shell", "damage", 1.5f, 1f)]
	[InlineData("Rocket Launcher", "rocket", "explosionDamage", 15f, 1f)]
	[InlineData("Grenade Launcher", "grenade", "damage", 10f, 1f)]
	[InlineData("Hanz Pistol", "bullet", "damage", 7.5f, 1f)]
	[InlineData("Laser Rifle", "laserBit", "damage", 1f, 1.3f)]
	public void ShotDamageIsScaledByTheMultipliers (string gun, string shot, string field, float baseDamage, float scale) {
		Play();
		Take(gun);
		if (gun == c.myAltGun) {
			c.superCharge = 100;
			driver.Run("Activate Superweapon");
		}
		c.rage = true;
		c.rageyness = 0.5f;
		GameObject fired = null;
		for (int i = 0; i < 90 && fired == null; i++) {
			driver.Run("Fire");
			fired = GameObject.Find(shot + "(Clone)");
		}
		object script = (object)fired.GetComponent<bulletTracker>() ?? fired.GetComponent<bomb>();
		System.Reflection.FieldInfo f = script.GetType().GetField(field);
		Assert.Equal(baseDamage * (scale * c.damage + c.rageyness), (float)f.GetValue(script), 2);
		NoErrors();
	}

	// Charging stops at 15: a full draw flies at 45 and adds 10 to the arrow's damage.
	[Fact]
	public void CrossbowChargeIsCapped () {
		Play();
		Take("Crossbow");
		Hold("Fire", 120);
		driver.Run("");
		bulletTracker arrow = Last<bulletTracker>("arrow(Clone)");
		Assert.Equal(45f, arrow.rigidbody.velocity.magnitude, 1);
		Assert.Equal((1 + 10) * c.damage, arrow.damage, 3);
		Assert.False(c.bolt.activeSelf);
		NoErrors();
	}

	// A tap pokes; a long hold throws the trident, which lies where it lands until the player
	// walks into it and has it back.
	[Fact]
	public void TridentPokesOnATapAndIsThrownAndFetched () {
		Play();
		Take("Trident");
		Hold("Strafe left/right=1", 15);
		Hold("Fire", 2);
		driver.Run("");
		Assert.True(c.trident.GetComponent<damageOnTriggerEnter>().enabled);
		driver.Wait(20);
		Assert.False(c.trident.GetComponent<damageOnTriggerEnter>().enabled);
		Assert.Equal(0, Count("TRIDENT"));
		Hold("Fire", 20);
		driver.Run("");
		Assert.Equal(1, Count("TRIDENT"));
		Assert.False(c.hasTrident);
		Assert.False(c.trident.gameObject.activeSelf);
		for (int i = 0; i < 120 && Count("tridentBody(Clone)") == 0; i++) driver.Run("");
		Assert.Equal(0, Count("TRIDENT"));
		for (int i = 0; i < 200 && !c.hasTrident; i++) driver.Run("Walk forward/backward=1");
		Assert.True(c.hasTrident);
		Assert.True(c.trident.gameObject.activeSelf);
		Assert.Equal(0, Count("tridentBody(Clone)"));
		NoErrors();
	}

	// A thrown trident lies once, where it stops: not at each bounce (Flipper), nor where it passes
	// through a player it may not hurt (who would have it back at once).
	[Fact]
	public void ThrownTridentLiesOnceWhereItStops () {
		Play();
		Take("Trident");
		c.flipper = true;
		Hold("Fire", 20);
		driver.Run("");
		for (int i = 0; i < 300 && Count("TRIDENT") > 0; i++) driver.Run("");
		Assert.Equal(1, Count("tridentBody(Clone)"));
		GameObject shot = (GameObject)Object.Instantiate(c.thrownTrident, c.cam.transform.position - Vector3.forward * 3, Quaternion.identity);
		shot.GetComponent<bulletTracker>().noHurtPlayer = true;
		shot.rigidbody.velocity = Vector3.forward * 20;
		for (int i = 0; i < 300 && shot; i++) driver.Run("");
		Assert.Equal(2, Count("tridentBody(Clone)"));
		Assert.False(c.hasTrident);
		NoErrors();
	}

	// The thrown sickle slows, turns home and gives the sickle back on reaching the player.
	[Fact]
	public void ThrownSickleComesBack () {
		Play();
		Take("Sickle");
		Hold("Fire", 30);
		driver.Run("");
		Assert.NotNull(GameObject.Find("SICKLE"));
		Assert.False(c.sickle.gameObject.activeSelf);
		for (int i = 0; i < 300 && GameObject.Find("SICKLE") != null; i++) driver.Run("");
		Assert.Null(GameObject.Find("SICKLE"));
		Assert.True(c.sickle.gameObject.activeSelf);
		NoErrors();
	}

	// An alt gun fires only while the charge covers its cost.
	[Fact]
	public void AltGunStopsWhenTheChargeRunsOut () {
		Play();
		Take("Blowfish Gun");
		c.superCharge = 8;
		driver.Run("Activate Superweapon");
		Hold("Fire", 60);
		Assert.Equal(1f, c.superCharge);
		Assert.Equal(1, Count("fishy(Clone)"));
		NoErrors();
	}
}
