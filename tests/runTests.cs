// Starting a run (issue 4): modes, character select and its rules, pause and resume, death and the
// starfish's second chance, through the start's scenes and the menu's buttons.
using UnityEngine;
using Xunit;

/// <summary>
/// Each fact drives a run from the menu with the test's prefs. Earn must come before the boot in
/// game.Play or ToMenu for the menu to see the achievements.
/// </summary>
public class runTests : world {

	static bool Shown (string name) {
		return GameObject.Find(name) != null;
	}

	/// <summary>
	/// Sets each named PlayerPrefs key to 1 and saves, as earned achievements are stored.
	/// </summary>
	static void Earn (params string[] cheevos) {
		foreach (string c in cheevos) PlayerPrefs.SetInt(c, 1);
		PlayerPrefs.Save();
	}

	// Health plus armor to 0, as a big hit does.
	static void Kill (GameObject player) {
		// 100 damage is more than any health plus armor these tests start with; Tank starts with 9
		// and 0.
		player.GetComponent<healthMessenger>().takeDamage(100);
	}

	[Fact]
	public void SelectSpawnsTheCharacterWithItsLoadoutOnTheFloor () {
		// Character 1 is Tank in game.Pick's order.
		GameObject p = game.Play(prefsFile, 1);
		controls c = p.GetComponent<controls>();
		health h = p.GetComponent<health>();
		Assert.Equal("Tank", c.character);
		Assert.Equal("Shotgun", c.myGun);
		Assert.Equal("Cannon", c.myAltGun);
		Assert.True(c.shotty.gameObject.activeSelf);
		Assert.False(c.nadeLauncher.gameObject.activeSelf);
		Assert.Equal(7f, c.speed);
		Assert.Equal(1.1f, c.damage);
		Assert.Equal(0.9f, c.rateOfFire);
		Assert.Equal(9f, h.maxHealth);
		Assert.Equal(9f, h.currentHealth);
		Assert.Equal(0f, h.armor);
		Assert.Equal(100, c.money);
		Assert.Equal(10, c.bombs);
		Assert.True(Shown("Spawn Room(Clone)"));
		Assert.False(game.Menu.GetComponent<Camera>().enabled);
		// After 120 frames the select's slow motion is over: time scale is back at 1, controls are
		// enabled and the player stands at the spawn point.
		driver.Wait(120);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(new Vector3(0, 2, -2.5f), p.transform.position);
		Assert.True(c.enabled);
		NoErrors();
	}

	[Fact]
	public void PauseStopsTimeAndResumeGoesBack () {
		GameObject p = game.Play(prefsFile);
		controls c = p.GetComponent<controls>();
		driver.Wait(10);
		driver.Run("Pause");
		Assert.True(game.Menu.paused);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Shown("1 Resume"));
		driver.Click("1 Resume");
		Assert.False(game.Menu.paused);
		// After Resume, controls stay off for a few frames: still off after 5, on by 8.
		Assert.False(game.Menu.GetComponent<Camera>().enabled);
		Assert.False(c.enabled);
		driver.Wait(5);
		Assert.False(c.enabled);
		driver.Wait(3);
		Assert.True(c.enabled);
		Assert.Equal(1f, Time.timeScale);
		// Pause, a frame with no input, and Pause again toggles the pause menu back off, so paused
		// ends false.
		driver.Run("Pause");
		driver.Run("");
		driver.Run("Pause");
		Assert.False(game.Menu.paused);
		NoErrors();
	}

	[Fact]
	public void DeathFreezesThenShowsTheDeathScreen () {
		GameObject p = game.Play(prefsFile);
		driver.Wait(5);
		Kill(p);
		driver.Wait(3);
		Assert.Equal(0f, Time.timeScale);
		// On death the player is moved down to y -200 and time stops.
		Assert.Equal(-200f, p.transform.position.y);
		Assert.True(Shown("Death(Clone)"));
		Assert.True(game.Menu.audio.isPlaying);
		Assert.False(Shown("1 Restart"));
		// The death screen's buttons appear only after about 140 more frames.
		driver.Wait(140);
		Assert.True(game.Menu.deadMenu);
		Assert.True(Shown("1 Restart"));
		Assert.True(Shown("4 Quit"));
		// Jump followed by a release returns to character select and removes Player and the spawn
		// room.
		driver.Run("Jump");
		driver.Run("");
		Assert.True(game.Menu.characterSelect);
		Assert.False(Shown("Player"));
		Assert.False(Shown("Spawn Room(Clone)"));
		Assert.True(Shown("Select"));
		NoErrors();
	}

	[Fact]
	public void StarfishBringsThePlayerBackOnce () {
		GameObject p = game.Play(prefsFile, 1);
		controls c = p.GetComponent<controls>();
		health h = p.GetComponent<health>();
		c.starfish = true;
		driver.Wait(5);
		// A room left with enemies, as when the player ran from a fight.
		roomData left = null;
		// Picks the last room found that is not the spawn room and has enemy spawners, then marks
		// it cleared with one enemy, as if the player had left mid-fight.
		foreach (roomData r in (roomData[])Object.FindObjectsOfType(typeof(roomData)))
			if (!r.isSpawnRoom && r.enemySpawners.Length > 0) left = r;
		left.cleared.SetActive(true);
		left.found.SetActive(false);
		left.enemies = 1;
		Kill(p);
		// After the second chance the room is reset: cleared hidden, found shown, enemies back to
		// the spawner count. Tank is back at 9 health with 5 armor and 15 bombs (10 + 5), and the
		// starfish is spent.
		driver.Wait(150);
		Assert.False(left.cleared.activeSelf);
		Assert.True(left.found.activeSelf);
		Assert.Equal(left.enemySpawners.Length, left.enemies);
		Assert.False(game.Menu.deadMenu);
		Assert.False(c.starfish);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(9f, h.currentHealth);
		Assert.Equal(5f, h.armor);
		Assert.Equal(15, c.bombs);
		Assert.Equal(new Vector3(0, 2, -2.5f), p.transform.position);
		NoErrors();
	}

	[Fact]
	public void MysterySpendsATokenAndNeedsOne () {
		// One token plus the two achievements that allow Mystery. Playing spends the token,
		// leaving 0 in both the menu and PlayerPrefs.
		PlayerPrefs.SetInt("tokens", 1);
		Earn("bigManOnCampus", "jackOfAllTrades");
		Assert.Equal("Mystery", game.Play(prefsFile, 6).GetComponent<controls>().character);
		Assert.Equal(0, game.Menu.tokens);
		Assert.Equal(0, PlayerPrefs.GetInt("tokens", 10));

		// With no tokens left, Select starts nothing, so Find returns null for Player and the menu
		// stays on character select.
		Assert.Null(game.Play(prefsFile, 6));
		Assert.True(game.Menu.characterSelect);
		Assert.True(Shown("Select"));
		NoErrors();
	}

	[Fact]
	public void CharactersStayWithinWhatTheAchievementsAllow () {
		// game.Pick stops where a click no longer moves the choice. With nothing earned, 0 lands
		// on Tank and 6 on Bowie; after untouchable and bigManOnCampus they reach Bouncer and
		// Gilead.
		Assert.Equal("Tank", game.Play(prefsFile, 0).GetComponent<controls>().character);
		Assert.Equal("Bowie", game.Play(prefsFile, 6).GetComponent<controls>().character);
		Earn("untouchable", "bigManOnCampus");
		Assert.Equal("Bouncer", game.Play(prefsFile, 0).GetComponent<controls>().character);
		Assert.Equal("Gilead", game.Play(prefsFile, 6).GetComponent<controls>().character);
		NoErrors();
	}

	[Fact]
	public void RandomLandsOnAnAllowedCharacterAndStarts () {
		game.ToMenu(prefsFile);
		driver.Click("Classic");
		driver.Click("Random");
		driver.Wait(120);
		GameObject p = GameObject.Find("Player");
		// With no achievements earned, Random may land only on the four characters allowed.
		Assert.Contains(p.GetComponent<controls>().character, new[] { "Tank", "Gorton", "Dynomite", "Bowie" });
		Assert.False(game.Menu.characterSelect);
		NoErrors();
	}

	[Fact]
	public void HardcoreAndInfiniteOpenWithTheirAchievements () {
		game.ToMenu(prefsFile);
		Assert.False(Shown("Hardcore"));
		Assert.False(Shown("Infinite"));
		// victory and paraNUT show Hardcore and Infinite only after a new boot reads them.
		// Clicking Hardcore sets mode 1 and opens character select.
		Earn("victory", "paraNUT");
		game.ToMenu(prefsFile);
		Assert.False(Shown("Hardcore Locked"));
		Assert.True(Shown("Infinite"));
		driver.Click("Hardcore");
		Assert.Equal(1, game.Menu.mode);
		Assert.True(game.Menu.characterSelect);
		Assert.True(Shown("Select"));
		NoErrors();
	}
}
