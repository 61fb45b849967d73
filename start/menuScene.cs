// The "Menu" scene, built in code: the menu object (menuScript, its camera and the death jingle) high
// above the level, its buttons in front of its camera, and the scene singletons the scripts look up.
using UnityEngine;

public static class menuScene {

	// The menu camera: high above the origin, so no level geometry stands in its rays.
	public static readonly Vector3 MenuAt = new Vector3(0, 1000, 0);

	// The unlock cubes, by collider name; the fields are these names in camelCase ("OP" is op).
	public static readonly string[] Unlocks = { "Good Start", "Pacifist", "Bottom Feeder", "Untouchable", "Night Vision",
		"Sure Footing", "Unsure Footing", "heh heh heh", "Moneybags", "Padded", "OP", "Gotta go fast", "Tyrus", "Addicted",
		"Not worth the trouble", "Chosen One", "Big man on campus", "Genocidal", "Child Abuse", "Progress",
		"Welcome to Nazi Hell", "Nazi killer", "Victory!", "There's more?", "True victory", "Tank", "Gilead", "Bouncer",
		"Gorton", "Bowie", "Dynomite", "Picky eater", "Jack of all trades", "Serious player", "Heavy hitter", "Frugal",
		"Completionist", "Who ya gonna call?", "Who ya gonna call twice?", "Double tap", "Too easy", "Monster Hunter",
		"Finders keepers", "One man armory", "ParaNUT" };

	public static void Build () {
		GameObject ach = build.Obj("Achievements");
		achievementData a = ach.AddComponent<achievementData>();
		build.BlankArt(a);
		propPrefabs.FillAchievements(a);

		GameObject music = build.Obj("Music Player");
		music.AddComponent<AudioSource>();
		musicPlayer m = music.AddComponent<musicPlayer>();
		build.BlankArt(m);
		propPrefabs.FillMusic(m);

		build.Obj("Audio Source").AddComponent<AudioSource>();

		// The HUD's camera: popups, the item icons' row and the boss bar hang under it.
		Transform gui = build.Obj("GUI Camera", null, new Vector3(0, 1100, 0)).transform;
		build.Obj("GUI ITEM LOCATION", gui, new Vector3(-2.15f, 0.5724967f, 3));
		GameObject boss = build.Obj("Boss Health", gui, new Vector3(0, 1.5f, 3));
		bossHealth bh = boss.AddComponent<bossHealth>();
		bh.bar = build.Obj("Bar", boss.transform);
		bh.frame = build.Obj("Frame", boss.transform);
		build.Rend(bh.bar);
		build.Rend(bh.frame);
		bh.myTransform = bh.bar.transform;

		followWithoutY map = build.Obj("Map Player", null, new Vector3(0, 500, 0)).AddComponent<followWithoutY>();
		map.move = true;
		map.rotate = true;

		BuildMenu();
	}

	// A button: a box collider named as menuScript compares, at a local spot in front of the camera.
	static Transform Button (string name, Transform parent, float x, float y, float z = 10) {
		GameObject b = build.Obj(name, parent, new Vector3(x, y, z));
		build.Box(b, new Vector3(2.4f, 1f, 0.2f));
		build.Rend(b);
		return b.transform;
	}

	static Transform Part (string name, Transform parent, float x, float y, float z = 10) {
		return build.Obj(name, parent, new Vector3(x, y, z)).transform;
	}

	// Buttons of screens that never show together may share a spot: the main menu and the pause
	// menu in column x=-7, the options in x=0, character select on the bottom row.
	static void BuildMenu () {
		GameObject menu = build.Obj("Menu", null, MenuAt);
		menu.AddComponent<Camera>();
		menu.AddComponent<AudioSource>().clip = build.Clip("death jingle");
		menuScript s = menu.AddComponent<menuScript>();
		Transform t = menu.transform;

		s.mainPlay = Button("Classic", t, -7, 4);
		s.mainHard = Button("Hardcore", t, -7, 2.5f);
		s.noHard = Part("Hardcore Locked", t, -7, 2.5f);
		s.mainInf = Button("Infinite", t, -7, 1);
		s.noInf = Part("Infinite Locked", t, -7, 1);
		s.mainOptions = Button("3 Options", t, -7, -0.5f);
		s.mainUnlock = Button("5 Unlocks", t, -7, -2);
		s.mainQuit = Button("4 Quit", t, -7, -3.5f);
		s.mainSplash = Part("Main Splash", t, 2, 2, 12);

		s.resume = Button("1 Resume", t, -7, 4);
		s.main = Button("2 Main Menu", t, -7, 2.5f);
		s.options = Button("3 Options", t, -7, 1);
		s.unlocks = Button("5 Unlocks", t, -7, -0.5f);
		s.quit = Button("4 Quit", t, -7, -2);
		s.anchor = Part("Anchor", t, 0, 0, 12);

		s.dead = Part("Dead", t, 0, 0, 12);
		s.restart = Button("1 Restart", t, -7, 4);
		s.dquit = Button("4 Quit", t, -7, 2.5f);

		s.controls = Button("1 Controls", t, 0, 3);
		s.graphics = Button("2 Graphics", t, 0, 1.5f);
		s.sound = Button("3 Audio", t, 0, 0);
		s.back = Button("4 Back", t, 0, -1.5f);
		s.acgBack = Button("4 Back", t, 7.5f, -3);

		// The sliders' knobs sit under their frames at the local spots loadOptions gives them (x is
		// the value, -2..2); the frames carry no collider.
		s.soundFrame = Part("Sound Frame", t, 0, 2);
		s.music = Knob("1 Slider", s.soundFrame, -0.08769035f);
		s.sfx = Knob("2 Slider", s.soundFrame, -2.60211f);
		s.controlsFrame = Part("Controls Frame", t, 0, 2);
		s.sensitivity = Knob("1 Sensitivity", s.controlsFrame, -0.1200008f);
		s.invert = Button("2 Invert", s.controlsFrame, 0, -2, 0);
		s.graphicsFrame = Part("Graphics Frame", t, 0, 2);
		s.fov = Knob("5 Fov", s.graphicsFrame, -2.745272f);
		s.fovData = build.Text(Part("Fov Data", s.graphicsFrame, 3, -2.745272f, 0).gameObject);
		// The check boxes are planes (a 10 by 10 mesh, facing the camera) that Update scales to 0.032.
		s.graphicsOn = new Transform[6];
		for (int i = 0; i < 6; i++) {
			GameObject box = build.Obj((i + 1) + " On", s.graphicsFrame, new Vector3(4, 2.5f - 0.8f * i, 0));
			box.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right);
			box.transform.localScale = new Vector3(0.032f, 1, 0.032f);
			build.Box(box, new Vector3(10, 0.2f, 10));
			build.Rend(box);
			s.graphicsOn[i] = box.transform;
		}

		s.unlocksFrame = Part("Unlocks Frame", t, 0, 0);
		s.unlocksBack = Button("4 Back", s.unlocksFrame, 7.5f, -4.5f, 0);
		for (int i = 0; i < Unlocks.Length; i++) {
			GameObject cube = build.Obj(Unlocks[i], s.unlocksFrame, new Vector3(-6.4f + 1.6f * (i % 9), 3.2f - 1.6f * (i / 9), 0));
			build.Box(cube, Vector3.one);
			build.Set(s, FieldOf(Unlocks[i]), build.Rend(cube));
		}
		s.unlockHover = Part("Unlock Hover", t, 0, 0, 9);
		build.Rend(build.Obj("Tooltip", s.unlockHover));

		s.characterSelectSplash = Part("Character Select", t, 0, 0, 12);
		s.characterSlider = Part("Character Slider", s.characterSelectSplash, 2, 0, -0.2f);
		s.laserRifle = Part("Laser Rifle", s.characterSlider, 16, -2, 0);
		s.hanzPistol = Part("Hanz Pistol", s.characterSlider, 8, -2, 0);
		s.converter = Part("Converter", s.characterSlider, -24, -2, 0);
		s.tokenMesh = build.Text(Part("Tokens", s.characterSelectSplash, 6, -2.5f, 0).gameObject);
		propPrefabs.FillMenu(s);
		s.left = Button("Left", t, -4.5f, -4.5f);
		s.random = Button("Random", t, -1.5f, -4.5f);
		s.select = Button("Select", t, 1.5f, -4.5f);
		s.right = Button("Right", t, 4.5f, -4.5f);

		s.screenshot = new Texture2D(4, 4);
		build.BlankArt(s);
		s.playerPrefab = playerPrefab.Build();
		s.oculusPlayer = s.playerPrefab;
		s.levelPrefab = levelPrefab.Build();
		s.death = build.Cached("death", () => build.Prefab(build.Obj("Death")));
	}

	static Transform Knob (string name, Transform frame, float y) {
		GameObject k = build.Obj(name, frame, new Vector3(0, y, 0.425f));
		build.Box(k, new Vector3(0.4f, 0.6f, 0.2f));
		build.Rend(k);
		return k.transform;
	}

	// "There's more?" -> theresMore, "Victory!" -> victory, "OP" -> op.
	static string FieldOf (string cube) {
		if (cube == "OP") return "op";
		string f = "";
		foreach (string w in cube.Replace("'", "").Replace("!", "").Replace("?", "").Split(' '))
			f += f == "" ? char.ToLower(w[0]) + w.Substring(1) : char.ToUpper(w[0]) + w.Substring(1);
		return f;
	}
}
