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

	// A run at full speed (the select's slow motion over).
	GameObject Play () {
		GameObject p = game.Play(prefsFile);
		driver.Wait(120);
		return p;
	}

	// A run, and a copy of the level's trap room of that index far out on the floor, with the player
	// standing on its floor.
	controls InTrapRoom (int index, out GameObject room) {
		GameObject p = Play();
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
		driver.Wait(50);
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

	// Props and effects as the start builds them: the lava's glow flickers, Gilead's plasma grows out
	// of the muzzle, a hit's blood bursts into drops that fall faster than gravity (smokePhysics).
	[Fact]
	public void EffectsDoWhatTheirUpdatesSay () {
		GameObject room;
		controls c = InTrapRoom(0, out room);
		Light glow = room.transform.FindChild("Trap Props/Lava Glow").light;
		GameObject plasma = Object.Instantiate(c.plasma, new Vector3(0, 50, 0), Quaternion.identity) as GameObject;
		GameObject blood = Object.Instantiate(c.bullet.GetComponent<bulletTracker>().charEffect, new Vector3(0, 50, 0), Quaternion.identity) as GameObject;
		float bright = glow.intensity;
		driver.Wait(1);
		Assert.NotEqual(bright, glow.intensity);
		Assert.InRange(plasma.transform.localScale.x, 0.5f, 1f);
		Vector3 drop = blood.transform.GetChild(0).rigidbody.velocity;
		Assert.True(drop != blood.transform.GetChild(1).rigidbody.velocity);
		driver.Wait(30);
		Assert.InRange(drop.y - blood.transform.GetChild(0).rigidbody.velocity.y, 6.3f, 6.5f);
		NoErrors();
	}

	// objectHider (on the achievement popup): in play it stays its life, then is sent away.
	[Fact]
	public void PopupLeavesAfterItsLife () {
		Play();
		game.Cheevos.goodStart = true;
		driver.Wait(1);
		GameObject popup = GameObject.Find("Popup(Clone)");
		Vector3 shown = popup.transform.position;
		driver.Wait((int)(popup.GetComponent<objectHider>().life * 60) - 5);
		Assert.Equal(shown, popup.transform.position);
		driver.Wait(10);
		Assert.Equal(new Vector3(-1000, -1000, -1000), popup.transform.position);
		NoErrors();
	}

	// velocity (on a shot's wall spark): it moves by vel over each frame, rising, then falling as
	// gravity bends its path.
	[Fact]
	public void SparkFallsAlongItsPath () {
		controls c = Play().GetComponent<controls>();
		Vector3 at = new Vector3(0, 50, 0);
		GameObject spark = Object.Instantiate(c.bullet.GetComponent<bulletTracker>().wallEffect, at, Quaternion.identity) as GameObject;
		driver.Wait(12);
		Assert.InRange(spark.transform.position.y - at.y, 0.35f, 0.38f);
		driver.Wait(18);
		Assert.InRange(spark.transform.position.y - at.y, -0.6f, -0.57f);
		NoErrors();
	}
}
