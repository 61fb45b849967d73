// The player's guns, projectiles, bombs and muzzle flashes (controls' prefab fields).
using UnityEngine;

public static class weaponPrefabs {

	// Layer 2 ("Ignore Raycast"): the held blades stay out of the player's own rays; the shots see
	// every other layer.
	const int Held = 2;
	static readonly LayerMask Solid = LayerMask.FromInt(~(1 << Held));

	// Sets the gun models (under the player's gun parent, which the player prefab makes) and the
	// projectile prefabs on controls.
	public static void Fill (controls c) {
		Transform guns = c.gunParent;

		// Main guns, hidden until chosen, at the rest places their fire methods ease them back to.
		c.shotty = Gun("shotty", guns, 0.3672667f, -0.8594813f, 1.300001f);
		c.m14 = Gun("m14", guns, 0.7126417f, -0.9609306f, 4.137887f);
		Transform bow = Gun("crossbow", guns, 0.7f, -0.8f, 1.2f);
		c.crossbow = build.Anim(bow.gameObject, "crossbow");
		c.bolt = build.Obj("bolt", bow);
		c.bolt.SetActive(false);
		c.gilead = Gun("gilead", guns, 0.7228522f, -0.3269155f, 1.561168f);
		c.gileadSpinner = build.Obj("spinner", c.gilead).transform;
		c.gileadSpinner.gameObject.AddComponent<AudioSource>();
		c.nadeLauncher = Gun("nadeLauncher", guns, 0.6839688f, -0.9341962f, 1.212195f);
		c.sickle = Gun("sickle", guns, 0.7f, -0.5f, 1.2f);
		c.sickle.localRotation = Quaternion.Euler(new Vector3(39, 180, 270));
		Blade(c.sickle, c, false, 0.25f);
		c.rocketLauncher = Gun("rocketLauncher", guns, 0.6798751f, -0.9339695f, 1.211261f);
		c.rocketLoad = build.Anim(c.rocketLauncher.gameObject, "The_BFG_load");
		c.trident = Gun("trident", guns, 0.709787f, -0.1098387f, 1.55205f);
		Blade(c.trident, c, false, 0.25f);
		c.lasershotty = Gun("lasershotty", guns, 0.7538624f, -0.7540131f, 1.32967f);
		c.laserShottymuzzle = build.Obj("muzzle", c.lasershotty, Vector3.forward).transform;
		c.flakCannon = Gun("flakCannon", guns, 0.7163024f, -0.7320905f, 1.511797f);

		// Alt guns.
		c.blowfishGun = Gun("blowfishGun", guns, 0.6579924f, -0.7824874f, 1.434903f);
		c.laserRifle = Gun("laserRifle", guns, 0.7f, -0.8f, 1.2f);
		c.laser = build.Obj("laser", c.laserRifle).transform;
		c.bazerp = c.laserRifle.gameObject.AddComponent<AudioSource>();
		c.tenchiSword = Gun("tenchiSword", guns, 0.7f, -0.6f, 1.2f);
		c.tenchiSword.localRotation = Quaternion.Euler(new Vector3(338f, 249f, 75f));
		Blade(c.tenchiSword, c, true, 1f).GetComponent<SphereCollider>().enabled = false;
		c.hanzPistol = Gun("hanzPistol", guns, 0.7f, -0.8f, 1.2f);
		c.cannon = Gun("cannon", guns, 0.7555885f, -0.89f, 1.27f);
		c.blackHoleGun = Gun("blackHoleGun", guns, 0.668551f, -0.7205949f, 1.355249f);
		c.recoilRifle = Gun("recoilRifle", guns, 0.7126417f, -0.9609306f, 1.537887f);

		// Projectiles.
		GameObject boom = Explosion();
		c.shell = Shot("shell", 1.5f, false).gameObject;
		c.bullet = Shot("bullet", 2f, false).gameObject;
		bulletTracker arrow = Shot("arrow", 1f, true);
		arrow.gameObject.AddComponent<arrow>();
		c.arrow = arrow.gameObject;
		c.plasma = Shot("plasma", 2f, false).gameObject;
		c.laserBit = Shot("laserBit", 1f, false).gameObject;
		bulletTracker flak = Shot("bouncyBullet", 2.5f, false);
		flak.bounce = true;
		c.bouncyBullet = flak.gameObject;
		c.rocket = Rocket("rocket", boom);
		c.fishy = Rocket("fishy", boom);
		bulletTracker trident = Shot("thrownTrident", 5f, true);
		trident.isRetrievable = true;
		GameObject body = build.Obj("tridentBody");
		build.Box(body, Vector3.one, true);
		body.AddComponent<iAmTrident>();
		trident.deadBody = build.Prefab(body);
		c.thrownTrident = trident.gameObject;
		c.thrownsickle = Sickle();
		c.laserShell = LaserShell();
		c.cannonBullet = CannonBall();
		c.hurtExplosion = boom;
		c.muzzleFlash = Flash("muzzleFlash");
		c.cannonLight = Flash("cannonLight");

		// Bombs for the thrown bomb and the grenade launcher, by the cherry, chainsaw and shell items.
		c.grenade = Bomb("grenade", boom, false, false);
		c.cherry = Bomb("cherry", boom, true, false);
		c.chainsaw = Bomb("chainsaw", boom, false, true);
		c.cherrysaw = Bomb("cherrysaw", boom, true, true);
		c.turtleShellBomb = Bomb("turtleShellBomb", boom, false, false);
		c.turtleShellCherryBomb = Bomb("turtleShellCherryBomb", boom, true, false);
		c.turtleShellChainSaw = Bomb("turtleShellChainSaw", boom, false, true);
		c.turtleShellchainsawCherryBomb = Bomb("turtleShellchainsawCherryBomb", boom, true, true);

		// The guns dropped on a swap, the Annihilator's loot and the Wildcard's item spawner.
		c.shottyPickup = itemPrefabs.Weapon("Shotgun");
		c.m14Pickup = itemPrefabs.Weapon("M14");
		c.crossbowPickup = itemPrefabs.Weapon("Crossbow");
		c.gileadPickup = itemPrefabs.Weapon("Gilead's Gun");
		c.nadeLauncherPickup = itemPrefabs.Weapon("Grenade Launcher");
		c.sicklePickup = itemPrefabs.Weapon("Sickle");
		c.rocketPickup = itemPrefabs.Weapon("Rocket Launcher");
		c.tridentPickup = itemPrefabs.Weapon("Trident");
		c.laserShottyPickup = itemPrefabs.Weapon("Laser Shotgun");
		c.flakCannonPickup = itemPrefabs.Weapon("Flak Cannon");
		c.blowfishgunPickup = itemPrefabs.Weapon("Blowfish Gun");
		c.laserriflePickup = itemPrefabs.Weapon("Laser Rifle");
		c.tenchiswordPickup = itemPrefabs.Weapon("Tenchi Sword");
		c.hanzPistolPickup = itemPrefabs.Weapon("Hanz Pistol");
		c.cannonPickup = itemPrefabs.Weapon("Cannon");
		c.blackHolePickup = itemPrefabs.Weapon("Annihilator");
		c.recoilPickup = itemPrefabs.Weapon("Recoil Rifle");
		spawnObjectsOnDeath loot = build.Prefab(build.Obj("loot")).AddComponent<spawnObjectsOnDeath>();
		itemPrefabs.FillLoot(loot);
		c.blackHoleCoin = loot.money;
		c.blackHoleArmor = loot.armor;
		c.blackHoleHealth = loot.health;
		c.blackHoleBombs = loot.bomb;
		propPrefabs.FillEffects(c);
		build.BlankArt(c);
	}

	// The blast of rockets, bombs and the kamikaze hurt: explosion hits what is in range at its Start.
	public static GameObject Explosion () {
		return build.Cached("explosion", () => {
			GameObject go = build.Obj("explosion");
			go.AddComponent<explosion>();
			return build.Prefab(go);
		});
	}

	static Transform Gun (string name, Transform parent, float x, float y, float z) {
		GameObject go = build.Obj(name, parent, new Vector3(x, y, z));
		go.SetActive(false);
		return go.transform;
	}

	// A melee blade: polls its sphere while controls enables it (sickle, trident), or hits on
	// entering while its trigger is on (the Tenchi Sword); it never harms the player.
	static damageOnTriggerEnter Blade (Transform t, controls c, bool useTrigger, float damage) {
		t.gameObject.layer = Held;
		build.Sphere(t.gameObject, 1f, true);
		damageOnTriggerEnter d = t.gameObject.AddComponent<damageOnTriggerEnter>();
		d.useTrigger = useTrigger;
		d.damage = damage;
		d.noDamagePlayer = true;
		d.player = c;
		d.enabled = false;
		return d;
	}

	// A shot that bulletTracker flies: Rigidbody, a ray ahead each frame, blood and sparks on a hit.
	static bulletTracker Shot (string name, float damage, bool gravity) {
		GameObject go = build.Obj(name);
		build.Body(go, gravity);
		bulletTracker b = go.AddComponent<bulletTracker>();
		b.damage = damage;
		b.layamask = Solid;
		b.charEffect = Effect("blood");
		b.charSplash = new Vector2(1, 2);
		b.wallEffect = Effect("spark");
		b.wallSplash = new Vector2(1, 2);
		build.BlankArt(b);
		build.Prefab(go);
		return b;
	}

	static GameObject Rocket (string name, GameObject boom) {
		bulletTracker b = Shot(name, 0, false);
		b.rocket = true;
		b.explosion = boom;
		return b.gameObject;
	}

	static GameObject Effect (string name) {
		return build.Cached("effect " + name, () => build.Prefab(build.Obj(name)));
	}

	static GameObject Flash (string name) {
		GameObject go = build.Obj(name);
		go.AddComponent<Light>();
		return build.Prefab(go);
	}

	// The thrown sickle: sickleAI flies it out and back; its trigger box wakes after 0.1 s.
	static GameObject Sickle () {
		GameObject go = build.Obj("thrownsickle");
		build.Body(go, false);
		build.Box(go, Vector3.one, true).enabled = false;
		go.AddComponent<AudioSource>();
		sickleAI s = go.AddComponent<sickleAI>();
		s.damage = 1;
		s.blood = Effect("blood");
		build.BlankArt(s);
		return build.Prefab(go);
	}

	// Eight pellets fanned about the shell's forward; each has two children (the second is moved
	// between layers) and a bulletTracker that controls turns on at the release.
	static GameObject LaserShell () {
		GameObject go = build.Obj("laserShell");
		go.AddComponent<laserShell>();
		for (int i = 0; i < 8; i++) {
			GameObject pellet = build.Obj("pellet", go.transform);
			pellet.transform.localRotation = Quaternion.AngleAxis(i * 45, Vector3.forward) * Quaternion.AngleAxis(4, Vector3.right);
			build.Obj("glow", pellet.transform);
			build.Obj("bolt", pellet.transform);
			build.Body(pellet, false);
			bulletTracker b = pellet.AddComponent<bulletTracker>();
			b.layamask = Solid;
			b.enabled = false;
			build.BlankArt(b);
		}
		return build.Prefab(go);
	}

	// The cannon ball rolls on the floor and crushes what it meets; once it slows below 3 it is
	// swapped for a resting ball.
	static GameObject CannonBall () {
		GameObject go = build.Obj("cannonBullet");
		build.Body(go);
		build.Sphere(go, 0.5f);
		damageOnTriggerEnter d = go.AddComponent<damageOnTriggerEnter>();
		d.useTrigger = false;
		d.noDamagePlayer = true;
		go.AddComponent<cannonBallKiller>().deadCannonBall = build.Prefab(build.Obj("deadCannonBall"));
		return build.Prefab(go);
	}

	// A bomb: falls and bounces on its sphere, glows brighter, then bursts into the explosion. A
	// cherry bursts into three more bombs; a chainsaw bomb carries a spinning blade.
	static GameObject Bomb (string name, GameObject boom, bool cherry, bool saw) {
		GameObject go = Bomb(name, boom);
		if (cherry) {
			GameObject burst = build.Obj(name + " burst");
			burst.AddComponent<explosion>();
			for (int i = 0; i < 3; i++) {
				GameObject small = Bomb("cherry", boom);
				small.transform.parent = burst.transform;
				randomVelocity r = small.AddComponent<randomVelocity>();
				r.minVel = new Vector3(-4, 4, -4);
				r.maxVel = new Vector3(4, 8, 4);
			}
			go.GetComponent<bomb>().explosion = build.Prefab(burst);
		}
		if (saw) {
			GameObject blade = build.Obj("chainsaw", go.transform);
			blade.AddComponent<spinningKnife>();
			build.Sphere(blade, 1f, true);
			blade.AddComponent<damageOnTriggerEnter>().noDamagePlayer = true;
		}
		return build.Prefab(go);
	}

	static GameObject Bomb (string name, GameObject boom) {
		GameObject go = build.Obj(name);
		build.Body(go);
		build.Sphere(go, 0.25f);
		go.AddComponent<Light>();
		go.AddComponent<bomb>().explosion = boom;
		return go;
	}
}
