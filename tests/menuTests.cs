// The start and the main menu (issue 3): the first scene loads "Menu", the options screens open and
// close, the sliders and check boxes work and the settings come back in the next run.
using UnityEngine;
using Xunit;

/// <summary>
/// Each fact boots the start's scenes with the test's prefs file. The settings tests boot a second
/// time to see PlayerPrefs read back.
/// </summary>
public class menuTests : world {

	/// <summary>
	/// Returns null when no active object has that name, since GameObject.Find skips inactive ones.
	/// The tests use it to ask whether a screen is showing.
	/// </summary>
	static Transform Shown (string name) {
		GameObject go = GameObject.Find(name);
		return go == null ? null : go.transform;
	}

	// Holds the mouse on the knob, moves it by Mouse X over the frames, then lets go.
	static void Drag (string knob, params float[] moves) {
		// The click presses the knob, each mouse0 run keeps the button down while moving by Mouse
		// X, and the empty run releases it.
		driver.Click(knob);
		driver.Run("mouse0");
		// InvariantCulture keeps the decimal point a dot whatever the machine's locale, so 2.5 is
		// not sent as "2,5".
		foreach (float x in moves) driver.Run("mouse0,Mouse X=" + x.ToString(System.Globalization.CultureInfo.InvariantCulture));
		driver.Run("");
	}

	[Fact]
	public void MovieEndsIntoTheMainMenu () {
		scenes.Boot(prefsFile);
		// At frame 170 the movie is still running. By frame 200 the Menu scene has loaded.
		driver.Wait(170);
		Assert.Null(Shown("Menu"));
		driver.Wait(30);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.NotNull(Shown("Classic"));
		Assert.NotNull(Shown("Hardcore Locked"));
		Assert.Null(Shown("Hardcore"));
		NoErrors();
	}

	[Fact]
	public void GraphicsSettingsComeBackInTheNextRun () {
		game.ToMenu(prefsFile);
		driver.Click("3 Options");
		driver.Click("2 Graphics");
		driver.Click("3 On");
		// A 2.5 Mouse X drag moves the knob to x 0.5 and shows fov 105. The second boot must
		// restore both.
		Drag("5 Fov", 2.5f);
		Assert.Same(game.Menu.Nchecked, game.Menu.graphicsOn[2].renderer.sharedMaterial);
		Assert.Equal(": 105", game.Menu.fovData.text);

		// shadowDistance is changed before the second boot, so reading 0 afterwards shows the
		// saved graphics settings were applied again.
		QualitySettings.shadowDistance = 32;
		game.ToMenu(prefsFile);
		menuScript m = game.Menu;
		Assert.Equal(0f, QualitySettings.shadowDistance);
		Assert.Same(m.Nchecked, m.graphicsOn[2].renderer.sharedMaterial);
		Assert.Same(m.Ychecked, m.graphicsOn[0].renderer.sharedMaterial);
		Assert.Equal(0.5f, m.fov.localPosition.x);
		Assert.Equal(": 105", m.fovData.text);
		NoErrors();
	}

	[Fact]
	public void SlidersStopAtTheirEnds () {
		game.ToMenu(prefsFile);
		driver.Click("3 Options");
		driver.Click("3 Audio");
		AudioSource music = GameObject.Find("Music Player").audio;
		Assert.Equal(0.25f, music.volume, 4);
		// +20 overshoots: the knob clamps at x 2 and the volume at 4. Two -30 moves clamp the knob
		// at -2 and the volume at 0.
		Drag("1 Slider", 20);
		Assert.Equal(2f, game.Menu.music.localPosition.x);
		Assert.Equal(4f, music.volume, 4);
		Drag("1 Slider", -30, -30);
		Assert.Equal(-2f, game.Menu.music.localPosition.x);
		Assert.Equal(0f, music.volume);
		// Released: Mouse X no longer moves it.
		driver.Run("Mouse X=5");
		Assert.Equal(-2f, game.Menu.music.localPosition.x);
		// The saved Music value is the knob's x, not the volume.
		Assert.Equal(-2f, PlayerPrefs.GetFloat("Music", 0));
		NoErrors();
	}

	[Fact]
	public void BackClosesTheInnermostScreenAndQuitEnds () {
		game.ToMenu(prefsFile);
		driver.Click("3 Options");
		driver.Click("1 Controls");
		Assert.NotNull(Shown("1 Sensitivity"));
		Assert.Null(Shown("1 Controls"));
		driver.Click("2 Invert");
		Assert.Same(game.Menu.Ychecked, game.Menu.invert.renderer.sharedMaterial);
		driver.Click("4 Back");
		Assert.NotNull(Shown("1 Controls"));
		driver.Click("4 Back");
		Assert.NotNull(Shown("Classic"));
		Assert.Equal(1, PlayerPrefs.GetInt("Invert Mouse", 0));
		// quitRequested stays false until "4 Quit" is clicked.
		Assert.False(Host.quitRequested);
		driver.Click("4 Quit");
		Assert.True(Host.quitRequested);
		NoErrors();
	}

	[Fact]
	public void UnlocksShowEarnedCubesAndTheHoveredTooltip () {
		// The achievement is saved before the boot, so the unlocks screen reads it.
		PlayerPrefs.SetInt("pacifist", 1);
		PlayerPrefs.Save();
		game.ToMenu(prefsFile);
		driver.Click("5 Unlocks");
		menuScript m = game.Menu;
		Assert.Same(m.pacifistGot, m.pacifist.sharedMaterial.mainTexture);
		Assert.NotSame(m.goodStartGot, m.goodStart.sharedMaterial.mainTexture);
		driver.Click("Good Start");
		Assert.Same(m.goodStartTex, m.unlockHover.GetChild(0).renderer.sharedMaterial.mainTexture);
		Assert.True(m.unlockHover.gameObject.activeSelf);
		driver.Click("4 Back");
		Assert.NotNull(Shown("Classic"));
		Assert.Null(Shown("Good Start"));
		NoErrors();
	}
}
