// Achievement art, the music, traps, and the small props and effects.
using System.Reflection;
using UnityEngine;

public static class propPrefabs {

	// The popup prefab and the achievement textures on "Achievements". The popup shows for its
	// life, then objectHider sends it away.
	public static void FillAchievements (achievementData a) {
		a.popup = build.Cached("achievement popup", () => {
			GameObject popup = build.Obj("Popup");
			build.Rend(popup);
			popup.AddComponent<objectHider>().life = 4f;
			return build.Prefab(popup);
		});
		foreach (FieldInfo f in typeof(achievementData).GetFields())
			if (f.FieldType == typeof(Texture)) f.SetValue(a, build.Tex("popup " + f.Name));
	}

	// The songs on "Music Player".
	public static void FillMusic (musicPlayer m) {
		m.songs = new AudioClip[] { build.Clip("song 1", 60f), build.Clip("song 2", 70f), build.Clip("song 3", 80f) };
	}

	// The main menu's splash, a random picture each start, and character select's turning guns
	// (called by menuScene).
	public static void FillMenu (menuScript s) {
		build.Rend(s.mainSplash.gameObject).gameObject.AddComponent<randomizeMainSplash>().textures = new Texture[] { build.Tex("splash 1"), build.Tex("splash 2"), build.Tex("splash 3") };
		gunRotator turn = s.characterSelectSplash.gameObject.AddComponent<gunRotator>();
		turn.noPause = true;
		turn.guns = new Transform[] { s.laserRifle, s.hanzPistol, s.converter };
	}

	// The effects on the player's shots (called by weaponPrefabs): the blowfish gun's fish home on
	// enemies, Gilead's plasma grows out of the muzzle, a hit's blood bursts into falling drops, a
	// wall's spark flies up and falls along its path.
	public static void FillEffects (controls c) {
		c.fishy.AddComponent<friendlyFishAI>();
		c.plasma.transform.localScale = Vector3.one * 0.2f;
		c.plasma.AddComponent<bulletGrow>();
		bulletTracker shot = c.bullet.GetComponent<bulletTracker>();
		shot.charEffect.AddComponent<bloodEffectInitializer>().explodeyNess = 4;
		for (int i = 0; i < 3; i++) {
			GameObject drop = build.Obj("drop", shot.charEffect.transform);
			build.Body(drop);
			drop.AddComponent<smokePhysics>();
			build.Prefab(drop);
		}
		shot.wallEffect.AddComponent<velocity>().vel = new Vector3(0, 4, 0);
		// The Annihilator's black hole: no script fires it (the gun spits loot), so it is only built,
		// as the gun's shot would be.
		build.Cached("black hole", () => {
			GameObject hole = build.Obj("blackHole");
			build.Body(hole, false);
			hole.AddComponent<blackHole>().layamask = c.jumpCheckMask;
			return build.Prefab(hole);
		});
	}

	// The traps of trap room index (0..4), under the room: lava, pendulums, arrow traps, blades
	// on the room's axes. The floor's top is at the room's y = 0.
	public static void FillTrapRoom (GameObject room, int index) {
		GameObject props = build.Obj("Trap Props", room.transform);
		props.AddComponent<distanceKiller>();
		if (index == 0 || index == 3) Lava(props.transform);
		if (index == 1 || index == 4) for (int i = -1; i <= 1; i++) Pendulum(props.transform, new Vector3(i * 6, 9, 0), 60 - i * 20);
		if (index == 2 || index == 3) for (int i = -1; i <= 1; i += 2) ArrowTrap(props.transform, new Vector3(-20, 1, i * 5), i + 1f);
		if (index == 4) for (int i = 1; i <= 4; i++) Blade(props.transform, "Blade " + i).AddComponent<randomizeRadius>().index = i;
	}

	// A lava floor: painfulGround on a trigger over the floor, a glow that flickers, a bubbling
	// sound that is on one time in two.
	static void Lava (Transform parent) {
		GameObject lava = build.Obj("Lava", parent);
		build.Box(lava, new Vector3(20, 1, 20), true);
		lava.AddComponent<painfulGround>();
		build.Rend(lava, "lava");
		lava.AddComponent<setRenderQueue>();
		lava.AddComponent<AudioSource>().clip = build.Clip("lava bubbling", 5f);
		lava.AddComponent<randomAudio>();
		GameObject glow = build.Obj("Lava Glow", parent, new Vector3(0, 2, 0));
		glow.AddComponent<Light>();
		lightFlicker flicker = glow.AddComponent<lightFlicker>();
		flicker.randBrightness = flicker.randColor = true;
		flicker.B1 = 0.6f;
		flicker.B2 = 1.2f;
		flicker.C1 = new Color(1, 0.3f, 0);
		flicker.C2 = new Color(1, 0.6f, 0.1f);
		flicker.minFlickerSpeed = 0.05f;
		flicker.maxFlickerSpeed = 0.2f;
	}

	// A blade that swings under a pivot: the pivot turns the arm's up axis level, pendulumAI
	// swings the arm about it.
	static void Pendulum (Transform parent, Vector3 at, float angle) {
		GameObject pivot = build.Obj("Pendulum", parent, at);
		pivot.transform.localRotation = Quaternion.Euler(new Vector3(90, 0, 0));
		GameObject arm = build.Obj("Pendulum Arm", pivot.transform);
		pendulumAI swing = arm.AddComponent<pendulumAI>();
		swing.angle = angle;
		Blade(arm.transform, "Pendulum Blade").transform.localPosition = new Vector3(0, 0, 8);
	}

	// A harmful blade: a trigger that costs the player 1 health on entry.
	static GameObject Blade (Transform parent, string name) {
		GameObject blade = build.Obj(name, parent);
		build.Box(blade, new Vector3(2, 1, 0.3f), true);
		build.Rend(blade, "blade");
		blade.AddComponent<damageOnTriggerEnter>();
		return blade;
	}

	// An arrow trap on the wall, shooting along its up axis (turned to +x, into the room). The
	// arrow's box stops it at a wall; its trigger harms the player.
	static void ArrowTrap (Transform parent, Vector3 at, float firstShot) {
		GameObject trap = build.Obj("Arrow Trap", parent, at);
		trap.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.forward);
		fireArrows fire = trap.AddComponent<fireArrows>();
		fire.fireRate = 2f;
		fire.power = 20f;
		fire.timer = firstShot;
		fire.arrow = build.Cached("trap arrow", () => {
			GameObject root = build.Obj("Arrow");
			GameObject nasty = build.Obj("Nasty Arrow", root.transform);
			build.Body(nasty, false);
			build.Box(nasty, new Vector3(0.1f, 0.1f, 0.1f));
			build.Sphere(nasty, 0.2f, true);
			build.Rend(nasty, "arrow");
			nasty.AddComponent<arrow>();
			nasty.AddComponent<damageOnTriggerEnter>();
			return build.Prefab(root);
		});
	}
}
