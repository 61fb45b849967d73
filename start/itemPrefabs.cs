// Items, weapon pickups, powerups, loot, the slot machine and the coin of fate.
using UnityEngine;

public static class itemPrefabs {

	// itemSpawner's items (SCENE.md §2.8): "spawner field = itemPickup flag, prefab name, price, shown name".
	// The last eight have no name look-up and no HUD icon.
	static readonly string[] items = {
		"bubbleGum gumPrefab 75 Gum", "kissOfDeath kissofdeathPrefab 125 Kiss Of Death",
		"lightningBolt lightningboltPrefab 100 Lightning Bolt", "powderKeg powderkegPrefab 75 Powder Keg",
		"spinach spinachPrefab 100 Spinach", "springShoes springPrefab 75 Spring", "wingedFoot wingedbootPrefab 100 Winged Foot",
		"anchor anchorPrefab 50 Anchor", "horseShoe horseShoePrefab 100 Horseshoe", "rum rumPrefab 75 Rum",
		"scissors scissorsPrefab 100 Scissors", "blowfish blowFishPrefab 100 Blowfish", "magnet magnetPrefab 75 Magnet",
		"poisonBombs poisonBombPrefab 75 Poison Bombs", "triggerFinger triggerFingerPrefab 75 Trigger finger",
		"flipFlops flipFlopPrefab 50 Flip Flops", "megaBullets megaBulletPrefab 75 MEGA bullets", "adderol adderolPrefab 100 Adderall",
		"shieldLover shieldRateUpPrefab 75 Shield Lover", "cherrybomb cherryBombPrefab 100 Cherry Bomb",
		"ironheart ironHeartPrefab 125 Iron Heart", "gaangussoul gaangusSoulPrefab 100 Gaangus' Soul",
		"vitaminc vitamincPrefab 75 Vitamin C", "almanac compassPrefab 50 Compass", "starfish starFishPrefab 125 Starfish",
		"lighthouse lightHousePrefab 150 Lighthouse", "greenscurse greensOvariesPrefab 75 Green's Ovaries",
		"cannonBall cannonballPrefab 75 Cannon Ball", "seaLegs sealegsPrefab 150 Sea Legs", "miniMush mushroomPrefab 75 Mushroom",
		"sail sailPrefab 75 Sail", "fool foolPrefab 200 Fool", "piracy piracyPrefab 100 Piracy", "angelwings angelwingsPrefab 125 Angel Wings",
		"canobeans canobeansPrefab 75 Can of Beans", "pieceoeight pieceOeightPrefab 100 Piece of Eight", "led ledPrefab 75 Lead",
		"exoskeleton exoskeletonPrefab 100 Exoskeleton", "navaltraining navalTrainingPrefab 125 Naval Training",
		"zenfocus zenFocusPrefab 75 Zen Focus", "rabitfoot rabitfootPrefab 75 Rabbit's Foot", "teslacoil teslacoilPrefab 100 Tesla Coil",
		"superboost superboostPrefab 75 Ammo Boost", "dingy dingyPrefab 100 Dinghy", "beard beardPrefab 75 Beard",
		"bloodydoubloon bloodydoubloonPrefab 150 Bloody Doubloon", "rage ragePrefab 100 Rage", "chain chainPrefab 125 Chain",
		"tearstone redtearstonePrefab 100 Red Tearstone Ring", "blastshield blastshieldPrefab 100 Blast Shield",
		"ghost ghostPrefab 75 Ghost", "oilcan oilcanPrefab 100 Oil Can", "hook hookPrefab 150 Hook", "propeller propellerPrefab 100 Propeller",
		"doxy doxyPrefab 50 Doxy", "lefthand lefthandPrefab 125 Left Hand", "davyjones djlockerPrefab 250 Davy Jones' Locker",
		"keg kegPrefab 125 Keg", "oar oarPrefab 50 Oar", "halo haloPrefab 75 Halo", "bottleOpener bottleOpenerPrefab 75 Bottle Opener",
		"flipper flipperPrefab 100 Flipper", "mario marioPrefab 75 Mario", "sandShark sandsharkPrefab 75 Sand Shark",
		"chosenOne chosenonePrefab 100 Chosen One", "hanzChainsaws chainsawPrefab 125 Hanz Chainsaws", "kamikaze kamikazePrefab 100 Kamikaze",
		"eyePatch eyepatchPrefab 75 Eye Patch", "eyeofDubbbz eyeofdubbbzPrefab 50 Eye of Dubbbz", "coinOfate coinofatePrefab 100 Coin of Fate",
		"evilEye evilEyePrefab 100 Evil Eye", "vampire vampirePrefab 100 Vampire", "defib defibPrefab 50 Digerati Defibrillator",
		"armors armorsPrefab 25 Armor Box", "bombs bombsPrefab 25 Bombs", "healths healthsPrefab 25 Health Box", "mystery mysteryPrefab 50 Mystery",
		"holywater holywaterPrefab 50 Holy Water", "tar tarPrefab 50 Bucket of Tar", "powerofgods powerofgodsPrefab 75 Power of the Gods",
		"mysteryChest mysteryChestPrefab 100 Mystery Chest"
	};
	const int iconless = 8;

	// The guns: "spawner field, itemPickup flag, price, prefab name" (the name is shown and looked up).
	static readonly string[] guns = {
		"gilead gileads 200 Gilead's Gun", "shotgun shotgun 100 Shotgun", "m14 m14 150 M14", "crossbow crossbow 125 Crossbow",
		"nadeLauncher grenadelauncher 150 Grenade Launcher", "sickle sickle 100 Sickle", "rocketLauncher rocketlauncher 200 Rocket Launcher",
		"blowfishgun blowfishgun 125 Blowfish Gun", "laserrifle laserrifle 175 Laser Rifle", "tenchisword tenchisword 125 Tenchi Sword",
		"cannon cannon 150 Cannon", "hanzPistol hanzPistol 100 Hanz Pistol", "flakCannon flakCannon 175 Flak Cannon",
		"lazershotty lazershotty 175 Laser Shotgun", "blackHoleGun blackHoleGun 250 Annihilator", "recoilRifle recoilRifle 150 Recoil Rifle",
		"- trident 150 Trident"
	};

	// The boss drops taken on touch, by the boss spawner's name.
	static readonly string[] bossDrops = {
		"Dobee blubber Dobee's Blubber", "Skully skull Skullito's Soul", "Iris wings Iris' Wings", "Hanz coat Hanz's Coat",
		"Banshee scream Banshee's Scream", "Speiga fangs Speiga's Fangs", "Omni tentacles Omni's Tentacles", "Aquarius harp Mermaid's Harp",
		"Battle Snail shell Snail Shell", "Aurschwip hull Ship's Hull", "Scubalien turtleShell Scubalien's Shell",
		"Adaru sawfish Adaru's Sawfish", "Dhalia knife Dhalia's Knife"
	};

	// powerupPickeruper's bools, in the order of its prefab fields (itemPickup and spawnObjectsOnDeath say "heartogold").
	static readonly string[] powerups = { "assault", "slowmo", "godmode", "runner", "hotfeet", "battery", "heartofgold", "dice", "goldscissors", "wildcard" };

	static string[] Split (string entry, int parts) {
		return entry.Split(new char[] { ' ' }, parts);
	}

	// The dropped-weapon pickup with the prefab name itemSpawner looks up ("Shotgun", "M14", ...).
	public static GameObject Weapon (string name) {
		foreach (string g in guns) {
			string[] p = Split(g, 4);
			if (p[3] == name) return Pickup(p[3], p[1], p[3], int.Parse(p[2]), true, false);
		}
		throw new System.ArgumentException("no gun " + name);
	}

	// An item pickup: itemPickup with its flag, a root collider, the "Text" price tag, tag "Item".
	static GameObject Pickup (string name, string flag, string shown, int price, bool gun, bool icon) {
		return build.Cached("item " + name, () => {
			GameObject go = build.Obj(name);
			go.tag = "Item";
			itemPickup p = go.AddComponent<itemPickup>();
			build.Set(p, flag, true);
			// Guns are taken with "Use" only; other items are touched when free (itemSpawner sets the trigger).
			if (gun) build.Box(go, new Vector3(1f, 0.5f, 1f));
			else build.Sphere(go, 0.5f, true);
			build.Text(build.Obj("Text", go.transform, new Vector3(0, 0.75f, 0)), shown + "\n $" + price);
			p.itemName = Popup("Item Name");
			p.itemEffect = Popup("Item Effect");
			p.spawner = Spawner();
			SetPowerups(p);
			if (icon) p.GUIVersion = build.Cached("item icon", () => { GameObject i = build.Obj("Item Icon"); build.Rend(i); return build.Prefab(i); });
			if (flag == "coinOfate") {
				GameObject coin = build.Obj("coin_o_fate", go.transform);
				build.Box(coin, new Vector3(0.5f, 0.5f, 0.05f));
				coin.AddComponent<gunRotator>().guns = new Transform[] { coin.transform };
			}
			build.BlankArt(p);
			return build.Prefab(go);
		});
	}

	// The popups that itemPickup and coinofFate parent to "GUI Camera"; hidden after a few seconds.
	static GameObject Popup (string name) {
		return build.Cached("popup " + name, () => {
			GameObject go = build.Obj(name);
			build.Text(go);
			go.AddComponent<objectHider>().life = 3f;
			return build.Prefab(go);
		});
	}

	// An item spawner prefab (the reward of boss and mini rooms, controls.itemSpawner, itemPickup.spawner).
	// Its items are free; the shops set free = false on their own spawners.
	public static GameObject Spawner () {
		GameObject s = build.Cached("spawner", () => {
			GameObject go = build.Obj("Item Spawner");
			go.AddComponent<itemSpawner>().free = true;
			return build.Prefab(go);
		});
		// The items point back at the spawner: fill it once, after it is cached.
		bool[] filled = build.Cached("spawner filled", () => new bool[1]);
		if (!filled[0]) {
			filled[0] = true;
			Fill(s.GetComponent<itemSpawner>());
		}
		return s;
	}

	static void Fill (itemSpawner s) {
		for (int i = 0; i < items.Length; i++) {
			string[] p = Split(items[i], 4);
			build.Set(s, p[0], Pickup(p[1], p[0], p[3], int.Parse(p[2]), false, i < items.Length - iconless));
		}
		foreach (string g in guns) {
			string[] p = Split(g, 4);
			if (p[0] != "-") build.Set(s, p[0], Weapon(p[3]));
		}
	}

	// A spawner placed in a room (a child, copied from the prefab's fields).
	static itemSpawner SpawnerIn (GameObject room, Vector3 at, bool free, bool gunsOnly) {
		GameObject go = build.Obj("Item Spawner", room.transform, at);
		itemSpawner s = go.AddComponent<itemSpawner>();
		itemSpawner prefab = Spawner().GetComponent<itemSpawner>();
		foreach (System.Reflection.FieldInfo f in typeof(itemSpawner).GetFields()) f.SetValue(s, f.GetValue(prefab));
		s.free = free;
		s.gunsOnly = gunsOnly;
		return s;
	}

	// The 10 powerup pickups: one bool set, tag "Powerup", a trigger, every prefab field (they drop each other).
	static GameObject[] Powerups () {
		return build.Cached("powerups", () => {
			GameObject[] all = new GameObject[powerups.Length];
			for (int i = 0; i < all.Length; i++) {
				GameObject go = build.Obj(powerups[i] + " Powerup");
				go.tag = "Powerup";
				build.Sphere(go, 0.5f, true);
				build.Set(go.AddComponent<powerupPickeruper>(), powerups[i], true);
				build.BlankArt(go.GetComponent<powerupPickeruper>());
				all[i] = build.Prefab(go);
			}
			foreach (GameObject go in all)
				for (int i = 0; i < all.Length; i++) build.Set(go.GetComponent<powerupPickeruper>(), powerups[i].ToUpper(), all[i]);
			return all;
		});
	}

	// A loot pickup: the add* script, a trigger to touch, a small solid collider to rest on floors,
	// a Rigidbody for the magnet, tag "Pickup".
	static GameObject Loot<T> (string name) where T : MonoBehaviour {
		return build.Cached("loot " + name, () => {
			GameObject go = build.Obj(name);
			go.tag = "Pickup";
			build.BlankArt(go.AddComponent<T>());
			build.Sphere(go, 0.5f, true);
			build.Sphere(go, 0.15f);
			build.Body(go);
			return build.Prefab(go);
		});
	}

	// The loot and powerup prefabs that an enemy or prop drops, and the odds: each a one-in-N roll
	// for 1..max of its kind, a powerup rarer.
	public static void FillLoot (spawnObjectsOnDeath s) {
		s.healthChance = 6; s.armorChance = 6; s.bombChance = 8; s.moneyChance = 3; s.ammoChance = 4; s.powerupChance = 25;
		s.maxHealth = 2; s.maxArmor = 2; s.maxBombs = 1; s.maxMoney = 3; s.maxAmmo = 2;
		s.health = Loot<addHealth>("Heart");
		s.armor = Loot<addArmor>("Armor");
		s.bomb = Loot<addBomb>("Bomb Pickup");
		s.money = Loot<addMoney>("Coin");
		s.ammo = Loot<addAmmo>("Ammo");
		SetPowerups(s);
	}

	// The powerup prefab fields of itemPickup and spawnObjectsOnDeath (both say "heartogold").
	static void SetPowerups (Component c) {
		GameObject[] up = Powerups();
		for (int i = 0; i < up.Length; i++) build.Set(c, powerups[i].Replace("heartofgold", "heartogold"), up[i]);
	}

	// What stands in the item, armory and casino rooms (called by the room prefabs; the room's floor
	// is at the root's height). The wares sit at eye height, to be looked at and bought with "Use".
	public static void FillItemRoom (GameObject room) {
		SpawnerIn(room, new Vector3(0, 2, 0), false, false);
	}

	public static void FillArmoryRoom (GameObject room) {
		SpawnerIn(room, new Vector3(0, 2, 0), false, true);
	}

	// The slot machine: reels, the lever arm tagged "Lever" (a direct child with the collider), the
	// "slots" clip that times the payout, and what it pays out.
	public static void FillCasinoRoom (GameObject room) {
		GameObject go = build.Obj("One Armed Bandit", room.transform, new Vector3(0, 0, 4));
		oneArmedBandit b = go.AddComponent<oneArmedBandit>();
		build.Anim(go, "slots").AddClip("slots", 2f);	// the payout waits 1.5 s into it
		b.spinners = new Transform[3];
		for (int i = 0; i < 3; i++) b.spinners[i] = build.Obj("Spinner " + (i + 1), go.transform, new Vector3(i * 0.5f - 0.5f, 2f, -0.5f)).transform;
		b.side = new int[] { -1, -1, -1 };
		GameObject arm = build.Obj("Arm", go.transform, new Vector3(1.25f, 1.75f, -0.75f));
		arm.tag = "Lever";
		build.Box(arm, new Vector3(0.3f, 1f, 0.3f));
		b.arm = arm.transform;
		b.vomitorium = build.Obj("Vomitorium", go.transform, new Vector3(0, 1f, -1f)).transform;
		b.coin = Loot<addMoney>("Coin");
		b.itemSpawner = Spawner();
		b.spider = enemyPrefabs.Spider();
		b.daddy = room.GetComponent<roomData>();
	}

	// The reward of a boss or mini room (roomData.item): an inactive child, switched on when the
	// room is cleared. Bosses with a drop leave it (tridentChance rolls the trident against a free
	// item); Hanz leaves his pistol or his coat (pistolOrCoat); mini rooms roll the blowfish against
	// a free item (blowfishDetector). boss is the boss spawner's name, null for a mini room.
	public static GameObject Reward (GameObject room, string boss) {
		GameObject go = build.Obj("Reward", room.transform, new Vector3(0, 1, -6));
		if (boss == "Hanz") {
			pistolOrCoat p = go.AddComponent<pistolOrCoat>();
			p.pistol = Child(go, Weapon("Hanz Pistol"));
			p.coat = Child(go, BossDrop("Hanz"));
		} else if (boss == null) {
			blowfishDetector d = go.AddComponent<blowfishDetector>();
			d.blowfish = Child(go, Pickup("blowFishPrefab", "blowfish", "Blowfish", 100, false, true));
			d.blowfish.GetComponent<itemPickup>().free = true;
			d.randomItem = SpawnerIn(go, Vector3.zero, true, false).gameObject;
		} else {
			tridentChance t = go.AddComponent<tridentChance>();
			t.trident = Child(go, Weapon("Trident"));
			t.randomItem = SpawnerIn(go, Vector3.zero, true, false).gameObject;
			if (BossDrop(boss) != null) Child(go, BossDrop(boss)).transform.localPosition = new Vector3(0, 0, -2);
		}
		go.SetActive(false);
		if (room.GetComponent<roomData>() != null) room.GetComponent<roomData>().item = go;
		return go;
	}

	// A copy of a prefab placed under the parent (a prefab's part, as a scene file holds it).
	static GameObject Child (GameObject parent, GameObject prefab) {
		GameObject go = (GameObject)Object.Instantiate(prefab, parent.transform.position, parent.transform.rotation);
		go.name = prefab.name;
		go.transform.parent = parent.transform;
		if (go.GetComponent<itemPickup>() != null) go.GetComponent<itemPickup>().free = true;
		return go;
	}

	static GameObject BossDrop (string boss) {
		foreach (string d in bossDrops) {
			if (!d.StartsWith(boss + " ")) continue;
			string[] p = Split(d.Substring(boss.Length + 1), 2);
			return Pickup(p[1], p[0], p[1], 0, false, true);
		}
		return null;
	}

	// An explosive barrel for a room: health, the "Code and stuff" fire, and an explosion that
	// sometimes leaves bombs or a free blast shield (sometimesBombs).
	public static GameObject Barrel (GameObject room, Vector3 at) {
		GameObject go = build.Obj("Explosive Barrel", room.transform, at);
		health h = go.AddComponent<health>();
		h.currentHealth = h.maxHealth = 3;
		build.Box(go, new Vector3(1f, 1.5f, 1f));
		fire f = build.Obj("Code and stuff", go.transform, new Vector3(0, 1f, 0)).AddComponent<fire>();
		f.emit = true;
		f.maxEmisionPower = new Vector3(0.5f, 3f, 0.5f);
		f.minEmisionpower = new Vector3(-0.5f, 1f, -0.5f);
		f.emission = enemyPrefabs.Flame();
		go.AddComponent<explosiveBarrel>().explosion = build.Cached("barrel explosion", () => {
			GameObject e = build.Obj("Barrel Explosion");
			e.AddComponent<explosion>();
			sometimesBombs s = e.AddComponent<sometimesBombs>();
			s.blastShield = Pickup("blastshieldPrefab", "blastshield", "Blast Shield", 100, false, true);
			s.bomb = Loot<addBomb>("Bomb Pickup");
			s.light = build.Cached("shield light", () => { GameObject l = build.Obj("Shield Light"); l.AddComponent<Light>(); return build.Prefab(l); });
			return build.Prefab(e);
		});
		return go;
	}
}
