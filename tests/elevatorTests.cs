// Going down: the elevator to the next floor, holes, the loop at level 8 and the credits.
using UnityEngine;
using Xunit;

public class elevatorTests : world {

	static GameObject Player { get { return GameObject.Find("Player"); } }

	// The next floor, as the elevator asks for it.
	static void NextFloor (floorGenerator gen) {
		gen.generateNextLevel(false);
		gen.GetComponent<roomData>().spawnedDoors = false;
		Host.Step(10);
	}

	static GameObject Room (floorGenerator gen, System.Predicate<GameObject> which) {
		return gen.instantiatedRooms.Find(which);
	}

	[Fact]
	public void FallingThroughAHoleBuildsTheFloorAboveAsTheCodeCountsIt () {
		floorGenerator gen = floorTests.Stage(5);
		NextFloor(gen);
		Assert.Equal(2, gen.level);
		GameObject.Find("Boss Health").GetComponent<bossHealth>().currentHealth = 30;
		Transform bottom = Room(gen, r => r.name.StartsWith("Room ")).transform.FindChild("Room Physics/Bottom");
		Vector3 at = bottom.position + new Vector3(6, -0.09f, 6);
		GameObject hole = Object.Instantiate(gen.hole, at, Quaternion.identity) as GameObject;
		hole.transform.parent = bottom;
		hole.transform.localScale = new Vector3(3, 1, 3);
		// Something whose "Fall Trigger" drops in: its grandparent goes.
		GameObject crate = build.Obj("Crate", null, at + new Vector3(1, 3, 0));
		build.Body(crate, false);
		build.Box(build.Obj("Fall Trigger", build.Obj("Lid", crate.transform).transform, new Vector3(0, -3, 0)), Vector3.one);
		Host.Step(2);
		Assert.True(crate == null);
		Player.transform.position = at + Vector3.up;
		Host.Step();
		Assert.True(Player.GetComponent<controls>().blackHole);
		Host.Step(300);
		Assert.Equal(1, gen.level);
		Assert.Equal(new Vector3(0, 2, -2.5f), Player.transform.position);
		Assert.Equal(0f, GameObject.Find("Boss Health").GetComponent<bossHealth>().currentHealth);
		Assert.True(hole == null);
		Host.Step(5);
		Assert.Contains(gen.instantiatedRooms, r => r.GetComponent<roomData>().isBossRoom);
		NoErrors();
	}

	[Fact]
	public void CreditsAfterTheFinalBossSaveTheVictoryAndReturnToTheMainMenu () {
		floorGenerator gen = floorTests.Stage(9);
		gen.level = 6;
		NextFloor(gen);
		GameObject lift = Room(gen, r => r.GetComponent<roomData>().isBossRoom).transform.FindChild("Elevator").gameObject;
		Assert.True(lift.GetComponent<elevatorScript>().finalBoss);
		Player.transform.position = lift.transform.position + Vector3.up;
		Host.Step(305);
		Assert.Equal("You (didn't really) win!", GameObject.Find("Credits Victory Text").GetComponent<TextMesh>().text);
		Assert.Equal(1, PlayerPrefs.GetInt("victory", 0));
		Assert.False(Player.GetComponent<controls>().enabled);
		float step = Host.frameTime;
		try {
			Host.frameTime = 0.5f;
			Host.Step(210);
		} finally {
			Host.frameTime = step;
		}
		menuScript menu = GameObject.Find("Menu").GetComponent<menuScript>();
		Assert.True(menu.mainMenu);
		Assert.Null(GameObject.Find("Player"));
		Assert.Null(GameObject.Find("Spawn Room(Clone)"));
		NoErrors();
	}
}
