// Going down: the elevator to the next floor, the super and secret elevators, holes, the loop at
// level 8 and the credits.
using UnityEngine;
using Xunit;

/// <summary>
/// Plays whole runs floor by floor through the shared floorTests helpers. A seeded Stage comes
/// first. The tests then clear a path of rooms to a target room, stand the player in its elevator
/// and wait out the ride. Last, they check the level, the player's controls and what the new floor
/// holds. Waits are counted in frames at the host's default 60 a second unless a test changes
/// Host.frameTime.
/// </summary>
public class elevatorTests : world {

	static GameObject Player { get { return GameObject.Find("Player"); } }

	static GameObject Room (floorGenerator gen, System.Predicate<roomData> which) {
		// Tests each spawned room through its roomData, and gives null when none matches.
		return gen.instantiatedRooms.Find(r => which(r.GetComponent<roomData>()));
	}

	// Clears the way to the room and the room itself: its elevator opens and its item shows.
	static GameObject ClearTo (floorGenerator gen, GameObject room, string lift) {
		// Path lists the rooms from the spawn room's neighbour to the target, so they are entered
		// and cleared in order, and Enter first waits until each may spawn.
		foreach (roomData r in floorTests.Path(gen, room)) {
			floorTests.Enter(r);
			floorTests.Clear(r);
		}
		GameObject elevator = room.transform.FindChild(lift).gameObject;
		Assert.True(elevator.animation.IsPlaying("elevator_open"));
		Assert.True(room.GetComponent<roomData>().item.activeSelf);
		return elevator;
	}

	// Stands in the elevator for 5 s.
	static GameObject Ride (GameObject elevator) {
		Player.transform.position = elevator.transform.position + new Vector3(0, 2, 0);
		// 300 frames for the 5 s ride at 60 frames a second, plus 5 more for the next floor.
		driver.Wait(5 * 60 + 5);
		return elevator;
	}

	[Fact]
	public void TheClearedBossRoomsElevatorTakesThePlayerToANewFloorTwo () {
		floorGenerator gen = floorTests.Stage(prefsFile, 2);
		GameObject boss = Room(gen, r => r.isBossRoom);
		GameObject lift = Ride(ClearTo(gen, boss, "Elevator"));
		Assert.Equal(2, gen.level);
		Assert.Equal(2, Player.GetComponent<controls>().level);
		// A destroyed GameObject compares equal to null through Unity's overloaded ==, so this
		// checks the old boss room went with the old floor.
		Assert.True(boss == null);
		// The ridden elevator is kept as the new floor's spawn elevator, parented to the
		// generator, with floor 2 lit red.
		Assert.Same(lift, GameObject.Find("Spawn Elevator"));
		Assert.Same(gen.transform, lift.transform.parent);
		Assert.Same(lift.GetComponent<elevatorScript>().red, lift.transform.FindChild("Floor Indicator").FindChild("2").renderer.sharedMaterial);
		Assert.True(game.Cheevos.bottomFeeder);
		// The null check skips destroyed entries in the room list.
		Assert.Contains(gen.instantiatedRooms, r => r != null && r.GetComponent<roomData>().isBossRoom);
		NoErrors();
	}

	[Fact]
	public void TheSuperElevatorAlsoGivesBombsAndArmor () {
		floorGenerator gen = floorTests.Stage(prefsFile, 1);
		GameObject lift = ClearTo(gen, Room(gen, r => r.isSuperBossRoom), "SuperElevator");
		controls c = Player.GetComponent<controls>();
		// Read before the ride so the gains can be compared after it.
		int bombs = c.bombs;
		float armor = Player.GetComponent<health>().armor;
		Ride(lift);
		Assert.Equal(2, gen.level);
		Assert.Equal(bombs + 10, c.bombs);
		Assert.InRange(Player.GetComponent<health>().armor, armor + 10, armor + 12);	// loot may add one
		NoErrors();
	}

	[Fact]
	public void TheGhostsKeyOnLevelEightOpensASecretElevatorThatLoopsToLevelOne () {
		floorGenerator gen = floorTests.Stage(prefsFile, 3, "Infinite");
		// Level 7 followed by Next gives level 8; a ghostTimer of 0 brings the ghost on the next
		// frames.
		gen.level = 7;
		floorTests.Next(gen);
		gen.ghostTimer = 0;
		driver.Wait(2);
		GameObject.Find("ghost(Clone)").GetComponent<health>().currentHealth = 0;
		driver.Wait(2);
		// Standing on the key's body picks the key up, and the secret elevator appears while the
		// spawn elevator is gone.
		Player.transform.position = GameObject.Find("deadKeybody(Clone)").transform.position;
		driver.Wait(2);
		GameObject secret = GameObject.Find("Elevator(Clone)");
		Assert.True(secret.GetComponent<elevatorScript>().SECRET);
		Assert.Null(GameObject.Find("Spawn Elevator"));
		Player.transform.position = new Vector3(0, 2, -2.5f);
		driver.Wait(5 * 60 + 5);
		Assert.Equal(1, gen.level);
		Assert.Equal(1, gen.loop);
		Assert.Equal(1, Player.GetComponent<controls>().loop);
		// One loop doubles the damage multiplier.
		Assert.Equal(2f, Player.GetComponent<healthMessenger>().damageMutliplier);
		Assert.Same(secret, GameObject.Find("Spawn Elevator"));
		NoErrors();
	}

	[Fact]
	public void FallingThroughAHoleBuildsTheFloorAboveAsTheCodeCountsIt () {
		floorGenerator gen = floorTests.Stage(prefsFile, 5);
		floorTests.Next(gen);
		Assert.Equal(2, gen.level);
		// Set above 0 so the reset to 0 after the fall can be seen.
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
		driver.Wait(2);
		// The crate, the trigger's grandparent, compares equal to null once destroyed.
		Assert.True(crate == null);
		Player.transform.position = at + new Vector3(0, 2, 0);
		driver.Wait(1);
		Assert.True(Player.GetComponent<controls>().blackHole);
		driver.Wait(300);
		// The fall goes from level 2 to level 1, the floor the test name calls the one above.
		Assert.Equal(1, gen.level);
		Assert.Equal(new Vector3(0, 2, -2.5f), Player.transform.position);
		Assert.Equal(0f, GameObject.Find("Boss Health").GetComponent<bossHealth>().currentHealth);
		Assert.True(hole == null);
		driver.Wait(5);
		Assert.Contains(gen.instantiatedRooms, r => r.GetComponent<roomData>().isBossRoom);
		NoErrors();
	}

	[Fact]
	public void CreditsAfterTheFinalBossSaveTheVictoryAndReturnToTheMainMenu () {
		floorGenerator gen = floorTests.Stage(prefsFile, 9);
		gen.level = 6;
		floorTests.Next(gen);
		GameObject lift = Room(gen, r => r.isBossRoom).transform.FindChild("Elevator").gameObject;
		Assert.True(lift.GetComponent<elevatorScript>().finalBoss);
		Player.transform.position = lift.transform.position + new Vector3(0, 2, 0);
		// 5 s in the elevator, then the 104 s of credits, at 0.25 s a frame.
		Host.frameTime = 0.25f;
		driver.Wait(24);
		Assert.Equal("You (didn't really) win!", GameObject.Find("Credits Victory Text").GetComponent<TextMesh>().text);
		Assert.Equal(1, PlayerPrefs.GetInt("gottaGoFast", 0));
		Assert.False(Player.GetComponent<controls>().enabled);
		driver.Wait(420);
		Assert.True(game.Menu.mainMenu);
		Assert.Null(GameObject.Find("Player"));
		Assert.Null(GameObject.Find("Spawn Room(Clone)"));
		NoErrors();
	}
}
