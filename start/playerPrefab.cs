// The player prefab (menuScript.playerPrefab): controls, health, the CharacterController, the camera,
// the hud and the children the scripts find. The guns and projectiles come from weaponPrefabs.Fill.
using UnityEngine;

public static class playerPrefab {

	public static GameObject Build () {
		return build.Cached("player", () => {
			GameObject root = build.Obj("Player Prefab");
			root.tag = "Player";
			// Feet 2 below the root, so the player stands at the spawn point (0,2,-2.5) on a floor at 0;
			// the camera (at the root) and the shots it spawns start inside the capsule.
			CharacterController body = root.AddComponent<CharacterController>();
			body.height = 3;
			body.center = new Vector3(0, -0.5f, 0);
			root.AddComponent<AudioSource>();
			health h = root.AddComponent<health>();
			h.pussy = true;
			build.BlankArt(h);
			controls c = root.AddComponent<controls>();

			GameObject cam = build.Obj("MainCamera", root.transform);
			cam.AddComponent<Camera>();
			cam.AddComponent<changeMasterVolume>();
			cam.AddComponent<Bloom>();
			cam.AddComponent<ContrastEnhance>();
			cam.AddComponent<AntialiasingAsPostEffect>();
			c.cam = cam;
			c.gunParent = build.Obj("Gun Parent", cam.transform).transform;

			build.Obj("Particle System", root.transform);
			build.Obj("Sawfish", build.Obj("Player Sawfish", root.transform).transform).SetActive(false);
			build.Obj("Halo Light", root.transform).AddComponent<Light>().enabled = false;
			// Everything but "Ignore Raycast": the pickups' layer too (magnetAI sorts them by tag).
			c.jumpCheckMask = LayerMask.FromInt(~(1 << 2));
			build.Obj("Magnet", root.transform).AddComponent<magnetAI>().whatToGrab = c.jumpCheckMask;

			// The hud, in front of the camera: counters, the damage flash, the power-up and alt-gun icons.
			Transform hud = build.Obj("HUD", cam.transform, new Vector3(0, 0, 1)).transform;
			c.hlth = Label("Health", hud);
			c.armr = Label("Armor", hud);
			c.bmbs = Label("Bombs", hud);
			c.mny = Label("Money", hud);
			c.super = Label("Super", hud);
			c.power = Label("Power", hud);
			c.power.gameObject.SetActive(false);
			c.damageIndicator = build.Obj("Damage Indicator", hud);
			build.Rend(c.damageIndicator);
			c.damageIndicator.SetActive(false);
			foreach (string icon in new[] { "ASSAULT", "ANKH", "GOLDHEART", "HOTFEET", "RUNNER", "SLOWMO", "SUPERCHARGE", "DICE", "GOLDSCISSORS", "WILDCARD",
				"blowfishIcon", "laserrifleIcon", "tenchiswordIcon", "hanzPistolIcon", "cannonIcon", "blackHoleIcon", "recoilIcon" })
				build.Set(c, icon, Icon(icon, hud));
			c.itemSpawner = itemPrefabs.Spawner();

			weaponPrefabs.Fill(c);
			build.BlankArt(c);
			return build.Prefab(root);
		});
	}

	static TextMesh Label (string name, Transform hud) {
		return build.Text(build.Obj(name, hud), "0");
	}

	static Transform Icon (string name, Transform hud) {
		GameObject go = build.Obj(name, hud);
		build.Rend(go);
		go.SetActive(false);
		return go.transform;
	}
}
