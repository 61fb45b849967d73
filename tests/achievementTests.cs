// Achievements: earned in play, announced with a popup, reported, saved, and loaded on the next run.
using System.IO;
using UnityEngine;
using Xunit;

public class achievementTests : world {

	// A run: the scene's "Achievements" and "GUI Camera", started.
	achievementData Run () {
		Host.Reset(prefsFile);
		achievementService.unlocked.Clear();
		build.NewScene();
		build.Obj("GUI Camera");
		achievementData a = build.Obj("Achievements").AddComponent<achievementData>();
		propPrefabs.FillAchievements(a);
		Host.Step();
		return a;
	}

	static GameObject Popup () {
		return GameObject.Find("Popup(Clone)");
	}

	[Fact]
	public void EarnedOneIsAnnouncedReportedSavedAndLoadedNextRun () {
		achievementData a = Run();
		a.pacifist = true;
		Host.Step();
		GameObject popup = Popup();
		Assert.Same(GameObject.Find("GUI Camera").transform, popup.transform.parent);
		Assert.Same(a.pacifistTex, popup.renderer.material.mainTexture);
		Assert.Contains("pacifist", achievementService.unlocked);
		Assert.Contains("int\tpacifist\t1", File.ReadAllLines(prefsFile));
		NoErrors();

		a = Run();
		Assert.True(a.pacifist);
		Assert.Contains("pacifist", achievementService.unlocked);
		NoErrors();
	}

	// The combined ones follow their parts; a saved flag is not announced again on load.
	[Fact]
	public void CombinedOnesFollowTheirParts () {
		achievementData a = Run();
		a.jims = 1000;
		a.hardcoreWins = 9;
		a.crossbow = a.sickle = a.shotgun = a.m14 = a.rocketlauncher = a.grenadelauncher = a.trident = a.gileadsgun = true;
		a.lazershotty = a.flakCannon = a.blowfishgun = a.laserrifle = a.tenchisword = a.hanzPistol = a.cannon = true;
		Host.Step();
		Assert.True(a.genocidal);
		Assert.False(a.seriousPlayer);
		Assert.False(a.oneManArmory);
		a.blackHoleGun = true;
		a.hardcoreWins = 10;
		Host.Step();
		Assert.True(a.oneManArmory);
		Assert.True(a.seriousPlayer);
		NoErrors();
	}

	[Fact]
	public void SavedOneIsNotAnnouncedAgainOnLoad () {
		File.WriteAllLines(prefsFile, new[] { "int\tvictory\t1" });
		achievementData a = Run();
		Host.Step(5);
		Assert.True(a.victory);
		Assert.Null(Popup());
		Assert.Contains("victory", achievementService.unlocked);
		NoErrors();
	}

	// objectHider on the popup: it stays its life, then is sent away.
	[Fact]
	public void PopupLeavesAfterItsLife () {
		achievementData a = Run();
		a.goodStart = true;
		Host.Step();
		GameObject popup = Popup();
		Vector3 shown = popup.transform.position;
		Host.Step((int)(popup.GetComponent<objectHider>().life * 60) - 5);
		Assert.Equal(shown, popup.transform.position);
		Host.Step(10);
		Assert.Equal(new Vector3(-1000, -1000, -1000), popup.transform.position);
		NoErrors();
	}
}
