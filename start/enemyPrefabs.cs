// The enemies and bosses, their projectiles and minions, and the ghost (SCENE.md §2.9, §2.11).
// Bodies, gibs and effects are blank placeholders; each prefab is built once a scene load.
using System.Reflection;
using UnityEngine;

public static class enemyPrefabs {

	// Enemies stand on layer 11, the layer the ghost and the scubalien clones are moved to once they
	// may be hit; what only hurts by touch or must not stop shots sits on 2, "Ignore Raycast".
	public const int Layer = 11;
	const int Ignore = 2;
	// Enemy shots hit all but enemies, "Ignore Raycast" and the player's charging pellets (8).
	public static readonly int ShotMask = ~((1 << Ignore) | (1 << 8) | (1 << Layer));

	// Sets every enemy prefab field of the room (one for each spawner name roomData knows).
	public static void Fill (roomData room) {
		room.Jim = Get("Jim", Jim);
		room.Gilead = Get("Gilead", Gilead);
		room.Skully = Get("Skully", Skully);
		room.Bambi = Get("Baahmba", Bambi);
		room.Lecter = Get("Lecter", () => Lecter("Lecter", 25, false));
		room.bloodMoth = Get("Blood Moth", () => Lecter("Blood Moth", 60, true));
		room.Dobee = Get("Dobee", Dobee);
		room.Iris = Get("Iris", Iris);
		room.Gaangus = Get("Gaangus", Gaangus);
		room.Bros = Get("Bros", Bros);
		room.Banshee = Get("Banshee", Banshee);
		room.Hanz = Get("Hanz", Hanz);
		room.acht = Get("Acht", Acht);
		room.rustle = Get("Rustle", Rustle);
		room.bigb = Get("Big B", BigB);
		room.khan = Get("Khan", Khan);
		room.skortch = Get("Skortch", Skortch);
		room.namenlos = Get("Namenlos", Namenlos);
		room.warhead = Get("Warhead", Warhead);
		room.greebler = Get("Greebler", Greebler);
		room.poseidon = Get("Poseidon", Poseidon);
		room.speiga = Get("Speiga", Speiga);
		room.omni = Get("Omni", Omni);
		room.dhalia = Get("Dhalia", Dhalia);
		room.lilith = Get("Lilith", Lilith);
		room.tenchi = Get("Tenchi", Tenchi);
		room.aurschwip = Get("Aurschwip", Aurschwip);
		room.battleSnail = Get("Battle Snail", Snail);
		room.mermaid = Get("Aquarius", Aquarius);
		room.shark = Get("Jowls", Jowls);
		room.turtle = Get("Rocket Turtle", Turtle);
		room.doctor = Get("Doctor", Doctor);
		room.scubalien = Get("Scubalien", Scubalien);
		room.adaru = Get("Adaru", Adaru);
		room.daddy = Get("Daddy", Gorton);
		room.mommy = Get("Mommy", Mommy);
	}

	// floorGenerator.ghost: the prefab "ghost". Bullets pass it (layer 2, untagged, health off)
	// until ghostAI finds the knife on the player.
	public static GameObject Ghost () {
		return build.Cached("ghost", () => {
			GameObject go = build.Obj("ghost");
			go.layer = Ignore;
			health h = Health(go, 400, false);
			h.enabled = false;
			build.Box(go, new Vector3(1, 2, 1), true);
			ghostAI ai = go.AddComponent<ghostAI>();
			ai.hands = new Transform[] { Part(go, "left hand", -0.8f, 0.5f, 0.3f), Part(go, "right hand", 0.8f, 0.5f, 0.3f) };
			ai.face = Part(go, "face", 0, 0.8f, 0.4f);
			ai.homey = Homer("homey");
			ai.fireball = Shot("fireball");
			ai.deadBody = Blank("deadBody");
			ai.deadKeybody = build.Cached("deadKeybody", () => {
				GameObject key = build.Obj("deadKeybody");
				build.Sphere(key, 1, true);
				key.AddComponent<addKey>();
				Finish(key, Ignore);
				return build.Prefab(key);
			});
			Finish(go, Ignore);
			return build.Prefab(go);
		});
	}

	static GameObject Get (string spawner, System.Func<GameObject> make) {
		return build.Cached("enemy " + spawner, make);
	}

	// ---- the enemies (roomData's order) ----

	static GameObject Jim () {
		GameObject go = Enemy("Jim", 15, false, true);
		jimAi ai = go.AddComponent<jimAi>();
		ai.arrow = Firewall();
		return Done(go, ai);
	}

	static GameObject Gilead () {
		GameObject go = Enemy("Gilead", 20, false, true);
		build.Anim(go, "Gilead_walk", "Gilead_shoot");
		gileadAI ai = go.AddComponent<gileadAI>();
		ai.body = Part(go, "body", 0, 0.5f, 0);
		ai.arm = Part(go, "arm", 0.4f, 0.5f, 0);
		ai.muzzle = Part(ai.arm.gameObject, "muzzle", 0, 0, 0.4f);
		ai.bullet = Shot("bullet");
		return Done(go, ai);
	}

	static GameObject Skully () {
		GameObject go = Enemy("Skully", 250, true, false);
		build.Anim(Part(go, "Skullito", 0, 0, 0).gameObject, "Skullito");
		skullyAI ai = go.AddComponent<skullyAI>();
		ai.eyes = new Transform[] { Part(go, "left eye", -0.3f, 0.3f, 0.4f), Part(go, "right eye", 0.3f, 0.3f, 0.4f) };
		ai.eyeholes = new Transform[] { ai.eyes[0], ai.eyes[1] };
		ai.mouth = Part(go, "mouth", 0, -0.4f, 0.4f);
		ai.bullet = Shot("bullet");
		ai.spider = Spider();
		return Done(go, ai);
	}

	// Hops on a CharacterController; at 0 health its inactive child explosion goes off.
	static GameObject Bambi () {
		GameObject go = Enemy("Baahmba", 10, false, null, false);
		go.AddComponent<CharacterController>();
		build.Anim(go, "Baahmba_hop", "Baahmba_attack");
		go.AddComponent<AudioSource>().clip = build.Clip("bleat");
		bambiAI ai = go.AddComponent<bambiAI>();
		ai.myLight = Part(go, "light", 0, 0.5f, 0).gameObject.AddComponent<Light>();
		ai.myLight.intensity = 0;
		ai.explosion = Part(go, "explosion", 0, 0, 0).gameObject;
		ai.explosion.AddComponent<explosion>().range = 4;
		ai.explosion.SetActive(false);
		return Done(go, ai);
	}

	// Lecter and Blood Moth: flyers that drop a burst of fireballs from their origins.
	static GameObject Lecter (string name, float hp, bool champion) {
		GameObject go = Enemy(name, hp, false, false);
		lecterAI ai = go.AddComponent<lecterAI>();
		ai.champion = champion;
		ai.anim = build.Anim(go, "Mothra");
		ai.fireballs = new Transform[] { Part(go, "origin 1", -0.5f, 0, 0), Part(go, "origin 2", 0.5f, 0, 0) };
		ai.fireBall = FireBall();
		return Done(go, ai);
	}

	static GameObject Dobee () {
		GameObject go = Enemy("Dobee", 700, true, true);
		go.GetComponent<BoxCollider>().size = new Vector3(3, 2, 4);
		dobeeAI ai = go.AddComponent<dobeeAI>();
		ai.anim = build.Anim(go, "Dobee_idle", "Dobee_spit", "Dobee_fountain", "Dobee_tail_whip");
		ai.mouth = Part(go, "mouth", 0, 0.5f, 2.2f);
		ai.blowHole = Part(go, "blowHole", 0, 1.2f, 0);
		ai.lavaBall = Shot("lavaBall", true);
		ai.waterBall = Shot("waterBall", true);
		ai.lecters = new Transform[] { Part(go, "eye 1", -2, 2, 0), Part(go, "eye 2", 2, 2, 0) };
		ai.lecter = Eyeball();
		// Where the player stands (publicArea; read by nothing else).
		GameObject zone = Part(go, "area", 0, 0, 0).gameObject;
		zone.layer = Ignore;
		build.Box(zone, new Vector3(12, 4, 12), true);
		dobeeTrigger area = zone.AddComponent<dobeeTrigger>();
		area.area = 1;
		area.daddy = ai;
		return Done(go, ai);
	}

	// Splits into two small copies of itself (me) when the full-size one dies.
	static GameObject Iris () {
		GameObject go = Enemy("Iris", 200, true, false);
		build.Anim(Part(go, "iris_flight", 0, 0, 0).gameObject, "Iris_flight");
		irisAI ai = go.AddComponent<irisAI>();
		ai.me = go;
		ai.smallBody = Blank("smallBody");
		ai.bullet = Shot("bullet");
		ai.bulletOrigins = new Transform[5];
		for (int i = 0; i < 5; i++) ai.bulletOrigins[i] = Part(go, "origin " + i, i * 0.3f - 0.6f, 0, 0.4f);
		return Done(go, ai);
	}

	// Flips between floor and ceiling with its own gravity; its pivot is at its feet, so its ray
	// from one up finds the surface it stands on.
	static GameObject Gaangus () {
		GameObject go = Enemy("Gaangus", 15, false, false);
		go.GetComponent<BoxCollider>().center = Vector3.up;
		build.Anim(go, "Gaangus_run", "Gaangus_jump", "Gaangus_attack");
		return Done(go, go.AddComponent<gaangusAI>());
	}

	static GameObject Bros () {
		GameObject go = Enemy("Bros", 20, false, null);
		build.Anim(go, "bb_throw");
		bombBroAI ai = go.AddComponent<bombBroAI>();
		ai.hands = Part(go, "hands", 0, 1, 0.3f);
		ai.fakeBomb = Blank("fakeBomb");
		ai.bomb = build.Cached("bomb", () => {
			GameObject b = build.Obj("bomb");
			build.Body(b);
			build.Sphere(b, 0.3f);
			b.AddComponent<Light>().intensity = 0;
			b.AddComponent<bomb>().explosion = weaponPrefabs.Explosion();
			Finish(b, Ignore);
			return build.Prefab(b);
		});
		return Done(go, ai);
	}

	static GameObject Banshee () {
		GameObject go = Enemy("Banshee", 400, true, true);
		build.Anim(go, "Lucretia_throw", "Lucretia_move", "Lucretia_scream");
		lucretiaAI ai = go.AddComponent<lucretiaAI>();
		ai.fakeFireBall = FakeFireBall(go);
		ai.fireball = Shot("fireball");
		ai.mouth = Part(go, "mouth", 0, 0.6f, 0.4f);
		ai.vomit = Shot("vomit", true);
		return Done(go, ai);
	}

	static GameObject Hanz () {
		GameObject go = Enemy("Hanz", 500, true, true);
		build.Anim(go, "Hanz_run_01", "Hanz_one_shot", "Hanz_salute");
		hanzAI ai = go.AddComponent<hanzAI>();
		ai.muzzle = Part(go, "muzzle", 0.4f, 0.5f, 0.5f);
		ai.bullet = Shot("bullet");
		ai.lite = build.Cached("lite", () => {
			GameObject l = build.Obj("lite");
			l.AddComponent<Light>();
			return build.Prefab(l);
		});
		// The saw blade rises through the floor: it hurts by touch.
		ai.saw = build.Cached("saw", () => {
			GameObject s = build.Obj("saw");
			build.Body(s, false);
			Hurts(s, new Vector3(2, 1, 0.2f));
			Finish(s, Ignore);
			return build.Prefab(s);
		});
		return Done(go, ai);
	}

	static GameObject Acht () {
		GameObject go = Enemy("Acht", 250, false, true);
		build.Anim(Part(go, "Acht", 0, 0, 0).gameObject, "Acht", "Acht_attack");
		recluseAi ai = go.AddComponent<recluseAi>();
		ai.champion = true;
		ai.fangs = Part(go, "fangs", 0, 0, 0.6f);
		ai.venomShot = Shot("venomShot", false, 5);
		return Done(go, ai);
	}

	static GameObject Rustle () {
		GameObject go = Enemy("Rustle", 300, false, true);
		build.Anim(Part(go, "Rustle_walk", 0, 0, 0).gameObject, "Rustle_walk", "Rustle_attack");
		rustleAI ai = go.AddComponent<rustleAI>();
		ai.eyeholes = new Transform[] { Part(go, "left eye", -0.3f, 0.6f, 0.4f), Part(go, "right eye", 0.3f, 0.6f, 0.4f) };
		ai.mouth = Part(go, "mouth", 0, 0.2f, 0.4f);
		ai.bullet = Shot("bullet");
		ai.lavaBall = Shot("lavaBall", true);
		return Done(go, ai);
	}

	// Origins 1 and 4 fire the homing shot.
	static GameObject BigB () {
		GameObject go = Enemy("Big B", 400, true, false);
		build.Anim(Part(go, "Big_B_attack", 0, 0, 0).gameObject, "big_B_idle", "big_B_attack");
		BigB ai = go.AddComponent<BigB>();
		ai.bulletOrigins = new Transform[6];
		for (int i = 0; i < 6; i++) ai.bulletOrigins[i] = Part(go, "origin " + i, i * 0.2f - 0.5f, -0.5f, 0.4f);
		ai.homer = Homer("homer");
		ai.straight = Shot("straight");
		ai.venom = Shot("venom", false, 5);
		ai.mouth = Part(go, "mouth", 0, 0, 0.4f);
		return Done(go, ai);
	}

	// Stands where it is spawned and shoots.
	static GameObject Khan () {
		GameObject go = Enemy("Khan", 300, false, null);
		build.Anim(Part(go, "Kahn_attack_02", 0, 0, 0).gameObject, "Kahn_attack_02", "Kahn_attack");
		khanAI ai = go.AddComponent<khanAI>();
		ai.eyeholes = new Transform[] { Part(go, "left eye", -0.3f, 0.6f, 0.4f), Part(go, "right eye", 0.3f, 0.6f, 0.4f) };
		ai.bullet = Shot("bullet");
		ai.homer = Homer("homer");
		return Done(go, ai);
	}

	static GameObject Skortch () {
		GameObject go = Enemy("Skortch", 20, false, false);
		return Done(go, go.AddComponent<skortchAI>());
	}

	// Leaves a crouching or a standing body instead of deadBody.
	static GameObject Namenlos () {
		GameObject go = Enemy("Namenlos", 300, true, true);
		build.Anim(go, "Namenlos_fire_standing", "Namenlos_walk", "Namenlos_roll");
		namenlosAI ai = go.AddComponent<namenlosAI>();
		ai.arm = Part(go, "arm", 0.4f, 0.5f, 0);
		ai.muzzle = Part(ai.arm.gameObject, "muzzle", 0, 0, 0.4f);
		ai.bullet = Shot("bullet");
		ai.crouchDead = Blank("crouchDead");
		ai.standDead = Blank("standDead");
		return Done(go, ai);
	}

	// Roams fast and hurts by touch.
	static GameObject Warhead () {
		GameObject go = Enemy("Warhead", 15, false, true);
		build.Anim(go, "Warhead_move");
		Hurts(Part(go, "blast", 0, 0, 0).gameObject, new Vector3(1.4f, 2, 1.4f));
		return Done(go, go.AddComponent<warHeadAI>());
	}

	static GameObject Greebler () {
		GameObject go = Enemy("Greebler", 500, true, false);
		greeblerAI ai = go.AddComponent<greeblerAI>();
		ai.fishy = build.Anim(Part(go, "fish", 0, 0, 0).gameObject, "Greebler_idle", "Greebler_chomp");
		ai.lamp1 = Part(go, "lamp 1", -0.3f, 1, 0.3f).gameObject.AddComponent<Light>();
		ai.lamp2 = Part(go, "lamp 2", 0.3f, 1, 0.3f).gameObject.AddComponent<Light>();
		ai.fishHole = Part(go, "fishHole", 0, 0, 0.6f);
		ai.blowFish = Homer("blowFish", true);
		return Done(go, ai);
	}

	static GameObject Poseidon () {
		GameObject go = Enemy("Poseidon", 600, true, false);
		Anim(go, "poseidon_idle", 1, "poseidon_hammer_smash", 2);
		poseidonAI ai = go.AddComponent<poseidonAI>();
		ai.spawnFishes = Part(go, "spawnFishes", 0, 1, 1);
		ai.blowFish = Homer("blowFish", true);
		return Done(go, ai);
	}

	// Sits still; its egg sacs hatch spiders.
	static GameObject Speiga () {
		GameObject go = Enemy("Speiga", 1500, true, null);
		go.GetComponent<BoxCollider>().size = new Vector3(4, 3, 4);
		build.Anim(go, "Spiega_spit");
		speigaAI ai = go.AddComponent<speigaAI>();
		ai.fangs = Part(go, "fangs", 0, 0, 2.2f);
		ai.venomShot = Shot("venomShot", false, 5);
		ai.eggs = build.Cached("eggs", () => {
			GameObject eggs = build.Obj("eggs");
			for (int i = 0; i < 3; i++) {
				GameObject sac = Part(eggs, "egg sac", (i - 1) * 5, 0, -4).gameObject;
				sac.tag = "Character";
				Health(sac, 40, false);
				build.Box(sac, Vector3.one);
				spiderSpawner s = sac.AddComponent<spiderSpawner>();
				s.spawnPos = Part(sac, "spawnPos", 0, 0.5f, 0.8f);
				s.spider = Spider();
				s.deadBody = Blank("deadBody");
				s.waveFrequency = 8;
			}
			Finish(eggs, Layer);
			return build.Prefab(eggs);
		});
		return Done(go, ai);
	}

	// Slaps with tentacles that each have their own health (tentacleDeath hides a spent one).
	static GameObject Omni () {
		GameObject go = Enemy("Omni", 800, true, null);
		Anim(go, "Omni_idle", 1, "Omni_arm_attack", 1);
		omniAI ai = go.AddComponent<omniAI>();
		ai.tentacles = new BoxCollider[2];
		for (int i = 0; i < 2; i++) {
			GameObject t = Part(go, "tentacle", i * 3 - 1.5f, 0, 1.5f).gameObject;
			ai.tentacles[i] = Hurts(t, new Vector3(0.5f, 2, 3));
			Health(t, 60, false);
			t.AddComponent<tentacleDeath>();
		}
		ai.homing = Homer("homing");
		ai.ANUS = Part(go, "ANUS", 0, -0.8f, 0);
		return Done(go, ai);
	}

	// Sprays shots and summons waves of the other bosses.
	static GameObject Dhalia () {
		GameObject go = Enemy("Dhalia", 2000, true, null);
		dhaliaAI ai = go.AddComponent<dhaliaAI>();
		ai.shot = Shot("shot", true);
		ai.skully = Get("Skully", Skully);
		ai.adaru = Get("Adaru", Adaru);
		ai.iris = Get("Iris", Iris);
		ai.namenlos = Get("Namenlos", Namenlos);
		ai.bigb = Get("Big B", BigB);
		ai.skortch = Get("Skortch", Skortch);
		ai.skullyspawn1 = Part(go, "skully spawn 1", -5, 3, 0);
		ai.skullyspawn2 = Part(go, "skully spawn 2", 5, 3, 0);
		ai.irisSpawn = new Transform[5];
		for (int i = 0; i < 5; i++) ai.irisSpawn[i] = Part(go, "iris spawn", i * 3 - 6, 4, 3);
		ai.namenlosSpawn = new Transform[3];
		for (int i = 0; i < 3; i++) ai.namenlosSpawn[i] = Part(go, "namenlos spawn", i * 5 - 5, 0, 5);
		ai.bigBSpawn = Part(go, "big b spawn", 0, 4, -4);
		ai.skortchSpawn = Part(go, "skortch spawn", 0, 4, 4);
		return Done(go, ai);
	}

	// Swoops to stab when far; otherwise throws fireballs.
	static GameObject Lilith () {
		GameObject go = Enemy("Lilith", 300, false, false);
		build.Anim(go, "Lilith_fly_idle", "Lilith_gap", "Lilith_face_stab", "Lilith_throw");
		lillithAI ai = go.AddComponent<lillithAI>();
		ai.stabber = Part(go, "stabber", 0, 0, 0.8f).gameObject;
		Hurts(ai.stabber, new Vector3(0.4f, 0.4f, 1.5f));
		ai.fakeFireBall = FakeFireBall(go);
		ai.fireball = Shot("fireball");
		return Done(go, ai);
	}

	static GameObject Tenchi () {
		GameObject go = Enemy("Tenchi", 300, false, true);
		tenchiAI ai = go.AddComponent<tenchiAI>();
		ai.anim = build.Anim(go, "Tenchi_smoke", "Tenchi_attack", "Tenchi_knife_throw");
		GameObject sword = Part(go, "sword", 0, 0, 1).gameObject;
		sword.layer = Ignore;
		ai.sword = sword.AddComponent<CapsuleCollider>();
		ai.sword.isTrigger = true;
		ai.sword.enabled = false;
		sword.AddComponent<damageOnTriggerEnter>().noDamageEnemy = true;
		ai.hand = Part(go, "hand", 0.4f, 0.5f, 0.4f);
		ai.star = build.Cached("star", () => {
			GameObject s = Projectile("star", false, 0);
			s.AddComponent<spinningKnife>();
			return build.Prefab(s);
		});
		ai.smokeBomb = Blank("smokeBomb");
		ai.vanishParts = Part(go, "Tenchi_body", 0, 0, 0).gameObject;
		build.Rend(ai.vanishParts);
		return Done(go, ai);
	}

	// "SS_Aurschwip": the battleship turns; its seven planes (which find it by name) attack.
	static GameObject Aurschwip () {
		GameObject go = Enemy("SS_Aurschwip", 800, true, null);
		go.GetComponent<BoxCollider>().size = new Vector3(4, 3, 10);
		bigboatAI ai = go.AddComponent<bigboatAI>();
		ai.planes = build.Cached("planes", () => {
			GameObject planes = build.Obj("planes");
			for (int i = 0; i < 7; i++) {
				GameObject p = Part(planes, "plane", i * 2 - 6, 1, 0).gameObject;
				p.transform.localRotation = Quaternion.AngleAxis(i * 51, Vector3.up);
				p.tag = "Character";
				build.Body(p, false);
				Health(p, 15, false);
				// Hurts the player it flies into; flies through the rest (the boat too).
				build.Sphere(p, 0.6f, true);
				p.AddComponent<damageOnTriggerEnter>().noDamageEnemy = true;
				planeAI plane = p.AddComponent<planeAI>();
				// Loops of radius 10 / (180° a second) = 3.2: a plane climbs 4.2 above its start.
				plane.speed = 10;
				plane.radius = 180;
				plane.deadBody = Blank("deadBody");
				p.AddComponent<arrow>().enabled = false;
			}
			Finish(planes, Layer);
			return build.Prefab(planes);
		});
		return Done(go, ai);
	}

	// Walks until first hurt; then rolls, shows its eyes and sets its turrets firing.
	static GameObject Snail () {
		GameObject go = Enemy("Battle Snail", 800, true, null, false);
		go.AddComponent<CharacterController>();
		build.Anim(Part(go, "battle_snail_attack", 0, 0, 0).gameObject, "battlesnailwalk", "battlesnailroll", "battlesnailattack");
		snailAI ai = go.AddComponent<snailAI>();
		ai.turrets = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			ai.turrets[i] = Part(go, "turret", i - 0.5f, 1.2f, -0.3f).gameObject;
			turretAI t = ai.turrets[i].AddComponent<turretAI>();
			t.enabled = false;
			t.fireRate = 1.5f;
			t.power = 25;
			t.arrow = Arrow();
		}
		ai.homer = Homer("homer");
		ai.eyehole = Part(go, "eyehole", 0, 1, 0.6f);
		return Done(go, ai);
	}

	// Its trident is out (and hurts) only during the swipe.
	static GameObject Aquarius () {
		GameObject go = Enemy("Aquarius", 600, true, null, false);
		go.AddComponent<CharacterController>();
		build.Anim(Part(go, "Aquarius_idle", 0, 0, 0).gameObject, "Aquarius_swim", "Aquarius_swim_attack", "aquarius_ground_pound");
		aquariusAI ai = go.AddComponent<aquariusAI>();
		ai.trident = Part(go, "trident", 0.4f, 0, 1).gameObject;
		Hurts(ai.trident, new Vector3(0.4f, 0.4f, 2.5f));
		ai.trident.SetActive(false);
		ai.tridentBase = Part(go, "tridentBase", 0.4f, -0.8f, 0.5f);
		ai.shot = Homer("shot");
		return Done(go, ai);
	}

	// Bites with its jaws (touch) while it chases.
	static GameObject Jowls () {
		GameObject go = Enemy("Jowls", 40, false, null, false);
		go.AddComponent<CharacterController>();
		build.Anim(Part(go, "jowls_attack", 0, 0, 0).gameObject, "jowls swim", "jowls attack");
		Hurts(Part(go, "jaws", 0, 0, 0.8f).gameObject, new Vector3(1, 1, 0.6f));
		return Done(go, go.AddComponent<sharkAI>());
	}

	// Fires the rockets mounted on its back one by one (each marker is used up).
	static GameObject Turtle () {
		GameObject go = Enemy("Rocket Turtle", 250, false, false);
		turtleAI ai = go.AddComponent<turtleAI>();
		ai.anim = build.Anim(go, "Take 001");
		ai.fireballs = new Transform[4];
		for (int i = 0; i < 4; i++) ai.fireballs[i] = Part(go, "rocket " + i, i * 0.3f - 0.45f, 0.8f, 0);
		ai.fireBall = build.Cached("rocket", () => {
			GameObject r = Projectile("rocket", false, 0);
			r.GetComponent<bulletTracker>().rocket = true;
			r.GetComponent<bulletTracker>().explosion = weaponPrefabs.Explosion();
			return build.Prefab(r);
		});
		return Done(go, ai);
	}

	// "Dethbringahz": shielded while its eight skeletons live (damage only through its hitbox,
	// multiplier 0 under the shield); then it walks to their bodies and raises them.
	static GameObject Doctor () {
		GameObject go = Enemy("Dethbringahz", 500, true, true, false);
		go.GetComponent<health>().labelKids = false;
		doctor ai = go.AddComponent<doctor>();
		ai.myAnim = build.Anim(go, "deth_walk");
		ai.myAnim.AddClip("deth_march", 5);
		GameObject hitbox = Part(go, "hitbox", 0, 0, 0).gameObject;
		hitbox.tag = "Character";
		build.Box(hitbox, new Vector3(1, 2, 1));
		ai.hitbox = hitbox.AddComponent<healthMessenger>();
		ai.hitbox.target = go;
		GameObject shield = Part(go, "shield", 0, 0, 0).gameObject;
		build.Sphere(shield, 0.5f, true);
		ai.shield = shield.transform;
		ai.shotHole = Part(go, "shotHole", 0, 1.2f, 0);
		ai.shot = Shot("shot", true);
		for (int i = 0; i < 8; i++) {
			float a = i * Mathf.PI / 4;
			Skeleton(Part(go, "Skeleton", Mathf.Cos(a) * 4, 0, Mathf.Sin(a) * 4).gameObject, i, SkeletonBody());
		}
		return Done(go, ai);
	}

	// Throws shells; after a throw it may jump and split into six clones.
	static GameObject Scubalien () {
		GameObject go = Enemy("Scubalien", 400, true, true);
		go.AddComponent<Animator>();
		scubalienAI ai = go.AddComponent<scubalienAI>();
		ai.hand = Part(go, "hand", 0.4f, 0.5f, 0.3f);
		ai.shell = Shell();
		ai.clonePrefab = build.Cached("clones", () => {
			GameObject clones = build.Obj("clones");
			cloneInitializer init = clones.AddComponent<cloneInitializer>();
			init.clones = new Transform[6];
			for (int i = 0; i < 6; i++) {
				GameObject c = Part(clones, "scubaclone", 0, 0, 0).gameObject;
				c.tag = "Character";
				c.layer = Ignore;
				c.AddComponent<Animator>();
				build.Body(c);
				build.Box(c, new Vector3(0.6f, 1.2f, 0.6f));
				Health(c, 20, false).enabled = false;
				scubalienAI clone = c.AddComponent<scubalienAI>();
				clone.child = true;
				clone.hand = Part(c, "hand", 0.3f, 0.3f, 0.2f);
				clone.shell = Shell();
				clone.deadBody = Blank("deadBody");
				init.clones[i] = c.transform;
			}
			Finish(clones, Ignore);
			return build.Prefab(clones);
		});
		return Done(go, ai);
	}

	// Spins, sliding at the player, spraying saws in a circle.
	static GameObject Adaru () {
		GameObject go = Enemy("Adaru", 300, true, true);
		build.Anim(Part(go, "Adaru_attack", 0, 0, 0).gameObject, "Adaru_attack");
		adaruAI ai = go.AddComponent<adaruAI>();
		ai.sawOrigin = Part(go, "sawOrigin", 0, 0, 0.6f);
		ai.sawProjectile = build.Cached("sawProjectile", () => {
			GameObject s = Projectile("sawProjectile", false, 0);
			s.AddComponent<spinningKnife>();
			return build.Prefab(s);
		});
		return Done(go, ai);
	}

	// "Gorton": throws its sickle, which comes back to "SickleHome" and ends its flight on the
	// collider of the Gorton root.
	static GameObject Gorton () {
		GameObject go = Enemy("Gorton", 1000, true, true);
		Anim(go, "Dad_walk", 1, "Dad_sickle_attack", 3.5f);
		go.animation.AddClip("Dad_attack", 3);
		gortonBoss ai = go.AddComponent<gortonBoss>();
		ai.fakeSickle = Part(go, "fakeSickle", 0.6f, 0.8f, 0.4f).gameObject;
		Part(go, "SickleHome", 0.6f, 0.8f, 0.4f);
		ai.blowHole = Part(go, "blowHole", 0, 1, 0.5f);
		ai.blowFish = Homer("blowFish", true);
		ai.sickle = build.Cached("evilSickle", () => {
			GameObject s = build.Obj("evilSickle");
			build.Body(s, false);
			build.Box(s, new Vector3(1.5f, 0.3f, 1.5f), true).enabled = false;
			s.AddComponent<AudioSource>();
			s.AddComponent<evilSickleAI>().blood = Blank("blood");
			Finish(s, Ignore);
			return build.Prefab(s);
		});
		return Done(go, ai);
	}

	// Strafes round the player; homing shots from its legs, fly swarms from its mouth.
	static GameObject Mommy () {
		GameObject go = Enemy("Mommy", 1000, true, true);
		go.GetComponent<BoxCollider>().size = new Vector3(3, 2, 3);
		Anim(Part(go, "mom_walk", 0, 0, 0).gameObject, "mom_flies", 2, "mom_shoot", 2);
		mommyAI ai = go.AddComponent<mommyAI>();
		ai.mouth = Part(go, "mouth", 0, 0.5f, 1.6f);
		ai.legs = new Transform[4];
		for (int i = 0; i < 4; i++) ai.legs[i] = Part(go, "leg", i < 2 ? -1.5f : 1.5f, 0.5f, i % 2 == 0 ? -1 : 1);
		ai.homer = Homer("homer");
		// The swarm flies on until it meets a wall; each fly bursts on the player ("Wall" too).
		ai.flies = build.Cached("flies", () => {
			GameObject swarm = Projectile("flies", false, 0);
			swarm.GetComponent<bulletTracker>().damage = 0;
			swarm.GetComponent<bulletTracker>().noHurtPlayer = true;
			for (int i = 0; i < 3; i++) {
				GameObject fly = Part(swarm, "fly", i * 0.4f - 0.4f, 0, 0).gameObject;
				build.Sphere(fly, 0.2f, true);
				fly.AddComponent<flyAI>().bits = Blank("bits");
			}
			Finish(swarm, Ignore);
			return build.Prefab(swarm);
		});
		return Done(go, ai);
	}

	// ---- minions ----

	// The plain spider (Skully's, the egg sacs', the casino's): wanders at the player, bites by
	// being near and dies after a minute.
	public static GameObject Spider () {
		return build.Cached("spider", () => {
			GameObject go = Enemy("spider", 5, false, true);
			go.GetComponent<BoxCollider>().size = new Vector3(0.6f, 0.4f, 0.6f);
			build.Anim(Part(go, "The_Recluse", 0, 0, 0).gameObject, "the_recluse");
			recluseAi ai = go.AddComponent<recluseAi>();
			ai.deadBody = Blank("deadBody");
			Finish(go, Layer);
			return build.Prefab(go);
		});
	}

	// Dobee's eyeball: a small fireball-dropping flyer.
	static GameObject Eyeball () {
		return build.Cached("eyeball", () => {
			GameObject go = Enemy("eyeball", 10, false, false);
			go.GetComponent<BoxCollider>().size = Vector3.one * 0.6f;
			lecterAI ai = go.AddComponent<lecterAI>();
			ai.anim = build.Anim(go, "Mothra");
			ai.fireballs = new Transform[] { Part(go, "origin", 0, -0.3f, 0) };
			ai.fireBall = FireBall();
			ai.deadBody = Blank("deadBody");
			Finish(go, Layer);
			return build.Prefab(go);
		});
	}

	// A necromancer's skeleton on the given object, leaving that body when it dies.
	static void Skeleton (GameObject go, int id, GameObject body) {
		go.tag = "Character";
		build.Box(go, new Vector3(0.8f, 2, 0.8f));
		build.Body(go);
		Health(go, 20, false);
		build.Anim(go, "skeleton_2_walk", "skeleton_2_attack");
		Hurts(Part(go, "claws", 0, 0, 0.6f).gameObject, new Vector3(1, 1, 0.6f));
		Part(go, "skull", 0, 0.8f, 0);
		Part(go, "ribs", 0, 0.2f, 0);
		skeletonAI ai = go.AddComponent<skeletonAI>();
		ai.skeletonID = id;
		ai.deadBody = body;
	}

	// The skeleton's body: a ragdoll (AdvancedRagdoll) whose pieces reassemble raises as the
	// standalone "Skeleton" prefab, which leaves this body again.
	static GameObject SkeletonBody () {
		return build.Cached("skeletonBody", () => {
			GameObject body = build.Obj("skeletonBody");
			body.AddComponent<AdvancedRagdoll>();
			reassemble r = body.AddComponent<reassemble>();
			r.pieces = new Transform[] { Part(body, "skull", 0, 0.8f, 0), Part(body, "ribs", 0, 0.2f, 0) };
			foreach (Transform piece in r.pieces) {
				build.Body(piece.gameObject);
				build.Box(piece.gameObject, Vector3.one * 0.4f);
			}
			GameObject skeleton = build.Obj("Skeleton");
			Skeleton(skeleton, 0, body);
			Finish(skeleton, Layer);
			r.original = build.Prefab(skeleton);
			Finish(body, Ignore);
			return build.Prefab(body);
		});
	}

	// ---- shots and effects ----

	// An enemy shot not yet made a prefab: a Rigidbody and a bulletTracker that hurts what it
	// meets (not enemies) and ends on it.
	static GameObject Projectile (string name, bool gravity, float poison) {
		GameObject go = build.Obj(name);
		go.layer = Ignore;
		build.Body(go, gravity);
		bulletTracker b = go.AddComponent<bulletTracker>();
		b.damage = 1;
		b.poison = poison;
		b.layamask = LayerMask.FromInt(ShotMask);
		return go;
	}

	static GameObject Shot (string name, bool gravity = false, float poison = 0) {
		return build.Cached("shot " + name + gravity + poison, () => build.Prefab(Projectile(name, gravity, poison)));
	}

	// A shot that steers at the player; a blowfish also stops steering when near.
	static GameObject Homer (string name, bool fish = false) {
		return build.Cached("homer " + name, () => {
			GameObject go = Projectile(name, false, 0);
			go.AddComponent<homing>();
			if (fish) go.AddComponent<blowfishAI>();
			return build.Prefab(go);
		});
	}

	// The turrets' arrow: a shot that points along its flight.
	static GameObject Arrow () {
		return build.Cached("arrow", () => {
			GameObject go = Projectile("arrow", false, 0);
			go.AddComponent<arrow>();
			return build.Prefab(go);
		});
	}

	// Scubalien's shell: falls, cannot rise and grows.
	static GameObject Shell () {
		return build.Cached("shell", () => {
			GameObject go = Projectile("shell", true, 0);
			go.AddComponent<shellAI>();
			return build.Prefab(go);
		});
	}

	// fireBall.cs: reveals its flames "1".."39", then flies at the player trailing 20 particles;
	// its bulletTracker hurts.
	static GameObject FireBall () {
		return build.Cached("fireBall", () => {
			GameObject go = Projectile("fireBall", false, 0);
			fireBall f = go.AddComponent<fireBall>();
			f.emission = Flame();
			f.emmisionRate = 0.05f;
			f.emmisionPower = 1;
			f.randomPos = 0.3f;
			for (int i = 1; i <= 39; i++) Part(go, i.ToString(), 0, 0, 0).gameObject.SetActive(false);
			return build.Prefab(go);
		});
	}

	// Jim's firewall: burns on its own (fire.cs) and hurts by touch; it stays with Jim.
	static GameObject Firewall () {
		return build.Cached("firewall", () => {
			GameObject go = build.Obj("firewall");
			Hurts(go, new Vector3(2, 2, 0.5f));
			fire f = go.AddComponent<fire>();
			f.emission = Flame();
			f.emit = true;
			f.emissionRate = 0.1f;
			f.randomPos = 0.8f;
			f.maxEmisionPower = new Vector3(0.5f, 3, 0.5f);
			f.minEmisionpower = new Vector3(-0.5f, 1, -0.5f);
			Finish(go, Ignore);
			return build.Prefab(go);
		});
	}

	// A flame particle (fire and fireBall; the barrels' fire too): a Rigidbody to be pushed.
	public static GameObject Flame () {
		return build.Cached("flame", () => {
			GameObject go = build.Obj("Flame");
			build.Body(go, false);
			return build.Prefab(go);
		});
	}

	// The fireball shown in the hand before a throw (inactive).
	static GameObject FakeFireBall (GameObject go) {
		GameObject fake = Part(go, "fakeFireBall", 0.1269769f, -0.01987208f, -0.3892995f).gameObject;
		fake.SetActive(false);
		return fake;
	}

	// A touch that hurts the player (damageOnTriggerEnter on a trigger box), not enemies.
	static BoxCollider Hurts (GameObject go, Vector3 size) {
		go.layer = Ignore;
		go.AddComponent<damageOnTriggerEnter>().noDamageEnemy = true;
		return build.Box(go, size, true);
	}

	static GameObject Blank (string name) {
		return build.Cached("blank " + name, () => build.Prefab(build.Obj(name)));
	}

	// ---- building blocks ----

	static Transform Part (GameObject parent, string name, float x, float y, float z) {
		return build.Obj(name, parent.transform, new Vector3(x, y, z)).transform;
	}

	static health Health (GameObject go, float hp, bool boss) {
		health h = go.AddComponent<health>();
		h.currentHealth = h.maxHealth = hp;
		h.isBoss = boss;
		return h;
	}

	// An enemy root: the tag, health, a box to be hit (and stand) by, and a Rigidbody (with or
	// without gravity) unless gravity is null.
	static GameObject Enemy (string name, float hp, bool boss, bool? gravity, bool box = true) {
		GameObject go = build.Obj(name);
		go.tag = "Character";
		Health(go, hp, boss);
		if (box) build.Box(go, new Vector3(1, 2, 1));
		if (gravity != null) build.Body(go, gravity.Value);
		return go;
	}

	// Two blank clips of the given lengths.
	static Animation Anim (GameObject go, string first, float firstLength, string second, float secondLength) {
		Animation anim = build.Anim(go, first);
		anim.AddClip(first, firstLength);
		anim.AddClip(second, secondLength);
		return anim;
	}

	// The enemy made a prefab: its dead body if it has one, the loot roomData may double
	// (lowerStats), blank art and its layer.
	static GameObject Done (GameObject go, MonoBehaviour ai) {
		FieldInfo dead = ai.GetType().GetField("deadBody");
		if (dead != null && dead.GetValue(ai) == null) dead.SetValue(ai, Blank("deadBody"));
		itemPrefabs.FillLoot(go.AddComponent<spawnObjectsOnDeath>());
		Finish(go, Layer);
		return build.Prefab(go);
	}

	// Blank art for the scripts (shots keep their optional sounds empty) and the layer for every
	// part not already on one.
	static void Finish (GameObject go, int layer) {
		if (go.layer == 0) go.layer = layer;
		foreach (Component c in go.components.ToArray())
			if (!(c is bulletTracker)) build.BlankArt(c);
		foreach (Transform child in go.transform) Finish(child.gameObject, layer);
	}
}
