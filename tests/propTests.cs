// Music, traps, props and effects on the objects the start builds.
using UnityEngine;
using Xunit;

public class propTests : world {

	[Fact]
	public void MusicPlaysAnotherSongWhenOneEnds () {
		GameObject go = build.Obj("Music Player");
		AudioSource source = go.AddComponent<AudioSource>();
		propPrefabs.FillMusic(go.AddComponent<musicPlayer>());
		Host.Step();
		for (int song = 0; song < 4; song++) {
			AudioClip playing = source.clip;
			Assert.True(source.isPlaying);
			Host.Step((int)(playing.length * 60) + 2);
			Assert.True(source.isPlaying);
			Assert.NotSame(playing, source.clip);
		}
		NoErrors();
	}

	// A trap room on a floor whose top is at y = 0, and a player standing in it.
	static controls TrapRoom (int index) {
		GameObject room = build.Obj("Trap Room");
		build.Box(build.Obj("Floor", room.transform, new Vector3(0, -0.5f, 0)), new Vector3(30, 1, 30));
		propPrefabs.FillTrapRoom(room, index);
		GameObject player = build.Obj("Player", null, new Vector3(0, 1, 0));
		player.tag = "Player";
		player.AddComponent<CharacterController>();
		health h = player.AddComponent<health>();
		h.currentHealth = h.maxHealth = 10;
		h.pussy = true;
		controls c = player.AddComponent<controls>();
		c.enabled = false;
		return c;
	}

	[Fact]
	public void LavaTakesHealthAtItsIntervalAndNoneUnderHotfeet () {
		controls c = TrapRoom(0);
		health h = c.GetComponent<health>();
		Host.Step(2);
		Assert.Equal(9f, h.currentHealth);
		Host.Step(20);
		Assert.Equal(9f, h.currentHealth);
		Host.Step(20);
		Assert.Equal(8f, h.currentHealth);
		c.usedPowerup = "hotfeet";
		c.powerupCooldown = 30;
		Host.Step(120);
		Assert.Equal(8f, h.currentHealth);
		NoErrors();
	}

	[Fact]
	public void FlipFlopsAndGreensCurseLengthenTheLavaInterval () {
		controls c = TrapRoom(0);
		c.flipFlops = c.greenscurse = true;
		health h = c.GetComponent<health>();
		Host.Step(2);
		Assert.Equal(9f, h.currentHealth);
		Host.Step(60 * 9);
		Assert.Equal(9f, h.currentHealth);
		Host.Step(60 * 2);
		Assert.Equal(8f, h.currentHealth);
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
