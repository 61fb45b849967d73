// Achievements: earned in play, announced with a popup, reported, saved, and loaded on the next run.
using System.IO;
using UnityEngine;
using Xunit;

public class achievementTests : world {

	static GameObject Popup () {
		return GameObject.Find("Popup(Clone)");
	}

	// A room next to the spawn room, cleared without firing and without a hit: "Good Start" shows
	// (and "Pacifist" waits behind it), both are saved, and the next run shows them as unlocked.
	[Fact]
	public void ClearedRoomIsAnnouncedReportedSavedAndShownNextRun () {
		achievementService.unlocked.Clear();
		game.Play(prefsFile);
		driver.Wait(60);
		floorGenerator gen = GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>();
		roomData room = gen.instantiatedRooms.Find(r => r.name.StartsWith("Room ")).GetComponent<roomData>();
		floorTests.Enter(room);
		driver.Wait(room.enemySpawners.Length + 1);
		Assert.True(room.spawnedEnemies);
		Assert.Null(Popup());
		floorTests.Clear(room);
		driver.Wait(3);
		achievementData a = game.Cheevos;
		Assert.True(a.goodStart && a.pacifist);
		GameObject popup = Popup();
		Assert.Same(GameObject.Find("GUI Camera").transform, popup.transform.parent);
		Assert.Same(a.goodStartTex, popup.renderer.material.mainTexture);
		Assert.Contains("goodstart", achievementService.unlocked);
		string[] saved = File.ReadAllLines(prefsFile);
		Assert.Contains("int\tgoodStart\t1", saved);
		Assert.Contains("int\tpacifist\t1", saved);
		NoErrors();

		achievementService.unlocked.Clear();
		menuScript m = game.ToMenu(prefsFile);
		Assert.True(game.Cheevos.goodStart && game.Cheevos.pacifist);
		Assert.Contains("pacifist", achievementService.unlocked);
		driver.Click("5 Unlocks");
		Assert.Same(m.goodStartGot, m.goodStart.sharedMaterial.mainTexture);
		Assert.Same(m.pacifistGot, m.pacifist.sharedMaterial.mainTexture);
		NoErrors();
	}

	// A run's "Achievements" and "GUI Camera", started on the main menu.
	achievementData Menu () {
		achievementService.unlocked.Clear();
		game.ToMenu(prefsFile);
		return game.Cheevos;
	}

	// The combined ones follow their parts.
	[Fact]
	public void CombinedOnesFollowTheirParts () {
		achievementData a = Menu();
		a.jims = 1000;
		a.hardcoreWins = 9;
		a.crossbow = a.sickle = a.shotgun = a.m14 = a.rocketlauncher = a.grenadelauncher = a.trident = a.gileadsgun = true;
		a.lazershotty = a.flakCannon = a.blowfishgun = a.laserrifle = a.tenchisword = a.hanzPistol = a.cannon = true;
		driver.Wait(1);
		Assert.True(a.genocidal);
		Assert.False(a.seriousPlayer);
		Assert.False(a.oneManArmory);
		a.blackHoleGun = true;
		a.hardcoreWins = 10;
		driver.Wait(1);
		Assert.True(a.oneManArmory);
		Assert.True(a.seriousPlayer);
		NoErrors();
	}

	[Fact]
	public void SavedOneIsReportedButNotAnnouncedAgainOnLoad () {
		File.WriteAllLines(prefsFile, new[] { "int\tvictory\t1" });
		achievementData a = Menu();
		driver.Wait(5);
		Assert.True(a.victory);
		Assert.Null(Popup());
		Assert.Contains("victory", achievementService.unlocked);
		NoErrors();
	}
}
