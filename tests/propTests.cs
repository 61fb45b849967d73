// Music, traps, props and effects on the objects the start builds.
using UnityEngine;
using Xunit;

public class propTests : world {

	// On the main menu "Music Player" plays a song, then another one, never the same twice in a row.
	[Fact]
	public void MusicPlaysAnotherSongWhenOneEnds () {
		game.ToMenu(prefsFile);
		AudioSource source = GameObject.Find("Music Player").audio;
		for (int song = 0; song < 3; song++) {
			AudioClip playing = source.clip;
			Assert.True(source.isPlaying);
			driver.Wait((int)(playing.length * 60) + 2);
			Assert.True(source.isPlaying);
			Assert.NotSame(playing, source.clip);
		}
		NoErrors();
	}

	// A run, and a copy of the level's trap room of that index far out on the floor, with the player
	// standing on its floor.
	controls InTrapRoom (int index, out GameObject room) {
		GameObject p = game.Play(prefsFile);
		floorGenerator gen = GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>();
		Vector3 at = new Vector3(0, 0, 420);
		room = Object.Instantiate(gen.trapRooms[index], at, Quaternion.identity) as GameObject;
		p.transform.position = at + new Vector3(0, 2, 0);
		return p.GetComponent<controls>();
	}

	[Fact]
	public void LavaTakesHealthAtItsIntervalAndNoneUnderHotfeet () {
		GameObject room;
		controls c = InTrapRoom(0, out room);
		health h = c.GetComponent<health>();
		float full = h.currentHealth;
		driver.Wait(3);
		Assert.Equal(full - 1, h.currentHealth);
		driver.Wait(20);
		Assert.Equal(full - 1, h.currentHealth);
		driver.Wait(20);
		Assert.Equal(full - 2, h.currentHealth);
		c.currentPowerup = "hotfeet";
		driver.Run("Use Powerup");
		driver.Wait(120);
		Assert.Equal(full - 2, h.currentHealth);
		NoErrors();
	}

	[Fact]
	public void FlipFlopsAndGreensCurseLengthenTheLavaInterval () {
		GameObject room;
		controls c = InTrapRoom(0, out room);
		c.flipFlops = c.greenscurse = true;
		health h = c.GetComponent<health>();
		float full = h.currentHealth;
		driver.Wait(3);
		Assert.Equal(full - 1, h.currentHealth);
		Assert.InRange(room.transform.FindChild("Trap Props/Lava").GetComponent<painfulGround>().timer, 19.9f, 20f);
		driver.Wait(120);
		Assert.Equal(full - 1, h.currentHealth);
		NoErrors();
	}

	// velocity.cs: the object moves by vel over each frame, gravity bending its path.
	[Fact]
	public void VelocityMovesItsObjectAlongAFallingPath () {
		velocity v = build.Obj("Gib").AddComponent<velocity>();
		v.vel = new Vector3(6, 0, 0);
		Host.Step(30);
		Assert.InRange(v.transform.position.x, 2.99f, 3.01f);
		Assert.InRange(v.transform.position.y, -2.6f, -2.5f);
		NoErrors();
	}
}
