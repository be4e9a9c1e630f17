/*
 * Drives the menu scene through Game's helpers. Each test loads a scene, sends text commands such
 * as clicks, key presses and waits to Program.Do, and then checks which objects are on, what
 * PlayerPrefs holds and what the shared Log recorded. Log is read as plain text, so a test that
 * compares whole lines relies on it holding only what was written since its Load.
 */
using UnityEngine;
using Xunit;
using static Game;

// The menu scene, as a player uses it.
public class MenuTests {
	[Fact]
	public void PlayOpensTheBusColourPanelAndAsksForAds () {
		Load(0);
		Program.Do("click PlayButton");
		Assert.False(On("MainMenuePanel"));
		Assert.True(On("BusSelectionPanel"));
		// Both ad requests appear in Log after a single Play click. Contains is used, so their
		// order and any other entries don't matter.
		Assert.Contains("interstitial", Log.ToString());
		Assert.Contains("banner", Log.ToString());
	}

	[Fact]
	public void MusicAndSoundButtonsSwapSaveAndStartFromTheSavedState () {
		Load(0, ("Music", 1), ("Sound", 1));
		// A saved value of 1 means off: both Off buttons are showing and the UIRoot audio source
		// is silent.
		Assert.True(On("MusicOffButton") && On("SoundOFFButton"));
		Assert.False(On("MusicOnButton") || On("SoundOnButton"));
		Assert.False(Get<AudioSource>("UIRoot").isPlaying);
		Program.Do("click MusicOffButton");
		Program.Do("click SoundOFFButton");
		// Clicking an Off button writes 0, which turns that channel on, swaps it to its On button
		// and starts the music.
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.True(On("MusicOnButton") && On("SoundOnButton"));
		Assert.True(Get<AudioSource>("UIRoot").isPlaying);
		Program.Do("click MusicOnButton");
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.False(Get<AudioSource>("UIRoot").isPlaying);
	}

	[Fact]
	public void LinksOpenTheirAddresses () {
		Load(0);
		foreach (string button in new[] { "MoreGamesButton", "RateUsButton", "FacebookButton", "TwitterButton" })
			Program.Do("click " + button);
		// Splitting on newlines must give exactly these four entries in click order, so no step
		// after Load may write anything else to Log.
		Assert.Equal(new[] { "OpenURL https://play.google.com/store/apps/developer?id=Example+Studio",
			"OpenURL https://play.google.com/store/apps/details?id=com.examplestudio.busgame",
			"OpenURL https://www.facebook.com/examplestudio", "OpenURL https://twitter.com/examplestudio" },
			Log.ToString().Trim().Split('\n'));
	}

	[Fact]
	public void ExitPanelOpensOnceClosesOnNoAndQuitsOnYes () {
		Load(0);
		// A second Escape must not open another panel or log again. Single checks that Log holds
		// one entry after both presses.
		Program.Do("key Escape");
		Program.Do("key Escape");
		Assert.True(On("ExitPanel"));
		Assert.False(On("PlayButtonPanel"));
		Assert.Single(Log.ToString().Trim().Split('\n'));
		Program.Do("click NoButton");
		Assert.False(On("ExitPanel"));
		Assert.True(On("PlayButtonPanel"));
		// Quitting is seen through Application.quitting. The handler is removed straight after, so
		// it does not stay attached for other tests.
		bool quit = false;
		System.Action quitting = () => quit = true;
		Application.quitting += quitting;
		Program.Do("click ExitButton");
		Program.Do("click YesButton");
		Application.quitting -= quitting;
		Assert.True(quit);
	}

	[Fact]
	public void BusColoursRepaintSlotOneAndSave () {
		Load(0);
		// The label shows totalScore as it stands when the bus panel opens, so the value is set
		// before the Play click.
		ScoreController.totalScore = 350;
		Program.Do("click PlayButton");
		Assert.Equal("350", Get<UILabel>("MOneyEarneLabel").text);
		// Material 1 on Body is the paint slot. Each colour button recolours this same material
		// and saves its index, 0 to 4, under Color.
		Material paint = Get<MeshRenderer>("Body").materials[1];
		Color[] colours = { Color.yellow, Color.blue, Color.green, Color.gray, Color.cyan };
		string[] buttons = { "YellowButton", "BlueButton", "GreenButton", "GrayButton", "CyanButton" };
		for (int i = 0; i < 5; i++) {
			Program.Do("click " + buttons[i]);
			Assert.Equal(colours[i], paint.color);
			Assert.Equal(i, PlayerPrefs.GetInt("Color"));
		}
		Program.Do("click StartButton");
		Assert.True(On("LevelSelectionPanel"));
		Program.Do("click BackHomeButton");
		Program.Do("click BackBUtton");
		Assert.True(On("MainMenuePanel"));
		// Going back to the main menu through the two back buttons leaves an interstitial request
		// as the last Log entry.
		Assert.EndsWith("interstitial", Log.ToString().Trim());
	}

	[Fact]
	public void LevelSelectionShowsUnlockedLevelsAndLoadsTheChosenOne () {
		Load(0, ("LeveltoUnlock", 3));
		ScoreController.totalScore = 120;
		Program.Do("click PlayButton");
		Program.Do("click StartButton");
		// With LeveltoUnlock at 3, level 3 is open, level 4 shows its lock, and Level_3 is saved
		// as 1.
		Assert.True(On("L3Button") && On("Lock4"));
		Assert.False(On("L4Button") || On("Lock3"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_3"));
		Assert.Equal("120", Get<UILabel>("_TotalCashLabel").text);
		Program.Do("click L3Button");
		Assert.Equal(3, PlayerPrefs.GetInt("LevelNumber"));
		Assert.True(On("LevelScontent3"));
	}

	[Fact]
	public void LoadingScreenSwapsPanelsAndLogsTheSlider () {
		Load(0);
		// Play is called only after the two fields it uses are set. It turns LoadingPanel on and
		// MainManuePanel off.
		Main main = new GameObject("Main").AddComponent<Main>();
		main.LoadingPanel = new GameObject("LoadingPanel");
		main.LoadingPanel.SetActive(false);
		main.MainManuePanel = Scenes.Find("MainMenuePanel");
		main.Play();
		Assert.True(main.LoadingPanel.activeSelf);
		Assert.False(main.MainManuePanel.activeSelf);
		LaodinScene loading = main.LoadingPanel.AddComponent<LaodinScene>();
		loading._SliderValue = main.LoadingPanel.AddComponent<UnityEngine.UI.Slider>();
		loading._SliderValue.value = 0.5f;
		// After a short wait, LaodinScene logs the slider value in exactly this text; here the
		// value is 0.5.
		Program.Do("wait 0.02");
		Assert.Contains("Silder Value==0.5", Log.ToString());
	}
}
