/*
 * Checks the game rules below the menu: score arithmetic, failing and counting at bus stops,
 * guards that block the pause and exit panels, level unlocking, the passenger count and reversing.
 * The driving tests use PickUp, Drive, Until and BusZ from Game to move the bus and wait on its
 * position.
 */
using UnityEngine;
using Xunit;
using static Game;

// The rules, branches and error paths that the game rests on.
public class RuleTests {
	[Fact]
	public void ScoreAddsFiftyToTheRunItsValueToTheTotalAndKeepsTheHighScore () {
		Load(1, ("HighScore", 40), ("TotalScore", 5));
		// AddScore(30) adds a flat 50 to the run score but 30 to the total, so 5 + 30 = 35, which
		// is saved at once.
		ScoreController.AddScore(30);
		Assert.Equal(50, ScoreController.score);
		Assert.Equal(35, ScoreController.totalScore);
		Assert.Equal(35, PlayerPrefs.GetInt("TotalScore"));
		// The high score is saved only after a short wait: the run's 50 replaces the stored 40.
		Program.Do("wait 0.02");
		Assert.Equal(50, PlayerPrefs.GetInt("HighScore"));
		// DeduceScore(20) takes 20 from both scores: the run goes from 50 to 30 and the total from
		// 35 to 15. The high score stays at 50.
		ScoreController.DeduceScore(20);
		Assert.Equal(30, ScoreController.score);
		Assert.Equal(15, ScoreController.totalScore);
		Program.Do("wait 0.02");
		Assert.Equal(50, PlayerPrefs.GetInt("HighScore"));
	}

	[Fact]
	public void ArrivingFastAtTheDropPointFailsToo () {
		PickUp();
		// With both Drive inputs at 1, the bus passes z 247 without opening the door, and the
		// level fails.
		Drive("1", "1");
		Assert.True(Until(() => On("levelFailPanel")));
		Assert.True(BusZ > 247);
		Assert.False(Door("OpenDoor"));
	}

	[Fact]
	public void APickPointEnteredAgainCountsOnce () {
		PickUp();
		Drive("1", "1");
		Assert.True(Until(() => BusZ > 104));
		// Setting R_DSlider to 0 and then back to 1 takes the bus below z 94 and past 104 again,
		// so it enters the pick point a second time. That second entry must not fail the level.
		Program.Do("slide R_DSlider 0");
		Assert.True(Until(() => BusZ < 94));
		Program.Do("slide R_DSlider 1");
		Assert.True(Until(() => BusZ > 104));
		Program.Do("wait 2");
		Assert.False(On("levelFailPanel"));
	}

	[Fact]
	public void NoPauseAndNoExitPanelWhileTheGameStands () {
		Load(1);
		GameplayUIController ui = Get<GameplayUIController>("UIRoot");
		// Once the fail panel is up, the pause button leaves the pause panel hidden. In the menu,
		// a time scale of 0 likewise stops Escape from opening the exit panel.
		ui.LevelFailPanelActive();
		ui.MyClick(ui.PauseButton);
		Assert.False(ui.PausePanel.activeSelf);
		Load(0);
		Time.timeScale = 0;
		Program.Do("key Escape");
		Assert.False(On("ExitPanel"));
	}

	[Fact]
	public void LevelsUnlockOnlyFromTheNewestUnlockedLevel () {
		foreach (int unlocked in new[] { 3, 1 }) {
			// With DontRepeate at 1 and the level-up panel shown, going home raises a saved
			// LeveltoUnlock of 1 to 2 but leaves 3 at 3.
			Load(1, ("DontRepeate", 1), ("LeveltoUnlock", unlocked));
			Get<GameplayUIController>("UIRoot").LevelUPPanelActive();
			Program.Do("click Home_LevelUP");
			Assert.True(On("MainMenuePanel"));
			Assert.Equal(unlocked == 1 ? 2 : 3, PlayerPrefs.GetInt("LeveltoUnlock"));
		}
	}

	[Fact]
	public void UnlockedLevelsAboveTenReadAsTenAndNoneKeepsTheDefaults () {
		// A saved value of 11 opens the level screen as if it were 10: L10Button is on, Lock10 is
		// off and Level_10 is set. With nothing saved, only level 1 is open and Level_1 stays 0.
		Load(0, ("LeveltoUnlock", 11));
		Program.Do("click PlayButton");
		Program.Do("click StartButton");
		Assert.True(On("L10Button"));
		Assert.False(On("Lock10"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_10"));
		Load(0);
		Program.Do("click PlayButton");
		Program.Do("click StartButton");
		Assert.True(On("L1Button") && On("Lock2"));
		Assert.False(On("L2Button"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level_1"));
	}

	[Fact]
	public void ConductorCountsNoLowerThanZeroAndReportsTheEmptyBus () {
		Load(1);
		PassengerConductor conductor = Get<PassengerConductor>("BusConductor");
		// Two passengers fill the bus. Three leaves stop the count at zero and mark the bus empty,
		// and the level-up panel follows about two seconds later.
		conductor.PassengerIn();
		Assert.False(conductor.BusFull);
		conductor.PassengerIn();
		Assert.True(conductor.BusFull && !conductor.BusEmpty);
		for (int i = 0; i < 3; i++)
			conductor.PassengerOut();
		Assert.Equal(0, conductor.TotatalPassenger);
		Assert.True(conductor.BusEmpty && !conductor.BusFull);
		Program.Do("wait 2.1");
		Assert.True(On("levelUpPanel"));
	}

	[Fact]
	public void ReverseStartsFromAStandstillAndWithoutSound () {
		Load(1, ("Sound", 1));
		Drive("1", "0.5");
		Program.Do("wait 1");
		// Setting Race_Slider to 0 brings the bus to a standstill before it reverses. The reverse
		// speed reads " 24", with a leading space, and 24 per second over 0.5 seconds moves the
		// bus back 12 units, within 1. ReverseAudio stays off.
		Program.Do("slide Race_Slider 0");
		Drive("0", "1");
		float from = BusZ;
		Program.Do("wait 0.5");
		Assert.Equal(" 24", Get<UILabel>("SpeedLabel").text);
		Assert.Equal(from - 12, BusZ, 1f);
		Assert.False(On("ReverseAudio"));
	}
}
