using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, as the scripts keep static state.
public class MenuTests {

	/// <summary>
	/// Catches what the ad, share and URL calls print, so tests can look for it.
	/// </summary>
	StringWriter output = new StringWriter ();

	public MenuTests () {
		// Runs before each test, so none starts with saved settings.
		PlayerPrefs.DeleteAll ();
		Console.SetOut (output);
	}

	/// <summary>
	/// Prefs are written before the scene is built, so Awake and Start read them.
	/// </summary>
	static MenuScene Saved (int unlockLevels, int sound) {
		PlayerPrefs.SetInt ("unlockLevels", unlockLevels);
		PlayerPrefs.SetInt ("sound", sound);
		return new MenuScene ();
	}

	static void Has (MenuScene s, params string[] parts) {
		foreach (string part in parts)
			Assert.Contains (" " + part + " ", " " + s + " ");
	}

	[Fact]
	public void StartUpSavesOrReadsSettings () {
		Has (new MenuScene (), "sound=1", "audio=True");
		Assert.Equal ((1, 1), (PlayerPrefs.GetInt ("unlockLevels"), PlayerPrefs.GetInt ("sound")));
		Has (Saved (3, 0), "sound=0", "audio=False");
		Assert.Equal (3, staticGameValues.unlockLevels);
		Has (Saved (1, 2), "audio=False");
	}

	[Fact]
	public void MenuWakes () {
		// Zero first, to show start-up puts timeScale back to 1.
		Time.timeScale = 0;
		Has (Saved (1, 0), "soundOn=False", "soundOff=True");
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("interstitial hidden", output.ToString ());
	}

	[Fact]
	public void LevelLocks () {
		Has (Saved (3, 1), "unlocked=0,1,2");
	}

	[Fact]
	public void LevelWindowOpensAndCloses () {
		MenuScene s = new MenuScene ();
		s.Click ("playBtnMenuWindowClick");
		Has (s, "menu=False", "levels=True");
		s.Click ("backBtnLevelWindowClick");
		Has (s, "menu=True", "levels=False");
		s.Click ("playBtnMenuWindowClick");
		s.Escape ();
		Has (s, "menu=True", "levels=False");
	}

	[Fact]
	public void ListSnapsToNearestLevel () {
		MenuScene s = new MenuScene ();
		s.Drag (0.45f);
		Has (s, "selected=2");
		// Still held, the list stays put; the next frame snaps it to level 2 at 0.4.
		Assert.Equal (0.45f, s.list.horizontalNormalizedPosition);
		s.Frame ();
		Assert.Equal (0.4f, s.list.horizontalNormalizedPosition, 3);
	}

	[Fact]
	public void PlayStartsUnlockedLevelOnly () {
		MenuScene s = Saved (3, 1);
		s.Click ("playBtnMenuWindowClick");
		// 0.6 selects level 3, locked when three levels are open, so play does nothing.
		s.Drag (0.6f);
		s.Click ("playBtnLevelWindowClick");
		Has (s, "levels=True", "loading=False");
		s.Drag (0.4f);
		s.Click ("playBtnLevelWindowClick");
		Has (s, "levels=False", "loading=True", "scene=Level-03");
		Assert.Equal (2, PlayerPrefs.GetInt ("selectedLevel"));
		Assert.Contains ("banner hidden", output.ToString ());
	}

	[Fact]
	public void LoadingDialog () {
		MenuScene s = new MenuScene ();
		s.Drag (0);
		s.Click ("playBtnLevelWindowClick");
		// The slider follows progress 0 to 1 in quarters, while the dots go one to four and then
		// none.
		for (int i = 1; i <= 5; i++) {
			Assert.Equal ((i - 1) / 4f, s.slider.value);
			Assert.Equal ("Loading" + new string ('.', i % 5), s.text.text);
			s.Frame ();
		}
	}

	[Fact]
	public void QuitDialog () {
		MenuScene s = new MenuScene ();
		s.Escape ();
		Has (s, "quit=True", "audio=False");
		s.Click ("NoQuitDialogBtnClick");
		Has (s, "quit=False", "audio=True");
		s.Escape ();
		// The second Escape closes the dialog again.
		s.Escape ();
		Has (s, "quit=False", "audio=True");
		s = Saved (1, 0);
		s.Escape ();
		s.Click ("NoQuitDialogBtnClick");
		Has (s, "quit=False", "audio=False");
	}

	[Fact]
	public void YesQuits () {
		new MenuScene ().Click ("YesQuitDialogBtnClick");
		Assert.True (Application.quitting);
	}

	[Fact]
	public void SoundButtons () {
		MenuScene s = new MenuScene ();
		s.Click ("soundOnBtnMenuWindowClick");
		Has (s, "soundOn=False", "soundOff=True", "audio=False");
		Assert.Equal (0, PlayerPrefs.GetInt ("sound"));
		s.Click ("soundOffBtnMenuWindowClick");
		Has (s, "soundOn=True", "soundOff=False", "audio=True");
		Assert.Equal (1, PlayerPrefs.GetInt ("sound"));
	}

	[Fact]
	public void More () {
		new MenuScene ().Click ("moreBtnMenuWindowClick");
		Assert.Matches ("OpenURL .+/developer\\?id=", output.ToString ());
	}

	[Fact]
	public void Share () {
		new MenuScene ().Click ("shareBtnMenuWindowClick");
		Assert.Matches ("share .+ .+/details\\?id=", output.ToString ());
	}

	[Fact]
	public void SoundButtonAnimation () {
		MenuScene s = new MenuScene ();
		s.Frame (1.5f);
		Has (s, "anim=True", "alpha=0");
		s.Frame (1);
		Has (s, "anim=False", "alpha=255");
		s.Click ("backBtnLevelWindowClick");
		Has (s, "anim=True", "alpha=0");
	}
}
