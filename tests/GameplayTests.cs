/*
 * Plays the gameplay scene through Game's helpers and the example's commands. Load resets
 * PlayerPrefs and time scale and rebuilds the scene, and Drive sets the two sliders. Wait or Until
 * then run 0.02 s frames before each check of what is active, the bus position, labels, door
 * flags, PlayerPrefs and the captured log.
 */
using SWS;
using UnityEngine;
using Xunit;
using static Game;

// The gameplay scene, as a player plays it.
public class GameplayTests {
	[Fact]
	public void LevelNumberSwitchesOnItsSceneryAndRoute () {
		// With LevelNumber 3, only the third level's scenery is active and the bus follows the
		// route Scenes registers as Level3_BusPath.
		Load(1, ("LevelNumber", 3));
		Assert.True(On("LevelScontent3"));
		Assert.False(On("LevelScontent1") || On("LevelScontent2"));
		Assert.Same(WaypointManager.Paths["Level3_BusPath"], Get<splineMove>("Bus").pathContainer);
	}

	[Fact]
	public void SlidersDriveTheBusForwardBackAndStill () {
		Load(1);
		Drive("1", "0.5");
		Program.Do("wait 1");
		Assert.Equal(" 12", Get<UILabel>("SpeedLabel").text);
		float forward = BusZ;
		Assert.True(forward > 11);
		// Direction 0 reverses: the reverse sound comes on and the bus loses over 5 units in half
		// a second.
		Program.Do("slide R_DSlider 0");
		Program.Do("wait 0.5");
		Assert.True(On("ReverseAudio"));
		Assert.True(BusZ < forward - 5);
		// Direction 0.5 holds the bus exactly in place and the label reads 0.
		Program.Do("slide R_DSlider 0.5");
		float still = BusZ;
		Program.Do("wait 1");
		Assert.Equal(still, BusZ);
		Assert.Equal(" 0", Get<UILabel>("SpeedLabel").text);
	}

	[Fact]
	public void CautionSignBlinksWhenFastNearAStop () {
		Load(1);
		// At full throttle the caution sign stays off for the first 1.5 s, comes on within the
		// next 1.5 s and goes off again within 0.5 s.
		Drive("1", "1");
		Program.Do("wait 1.5");
		Assert.False(On("CautionBg"));
		Assert.True(Until(() => On("CautionBg"), 1.5f));
		Assert.True(Until(() => !On("CautionBg"), 0.5f));
	}

	[Fact]
	public void ArrivingFastAtThePickPointFailsTheLevel () {
		Load(1);
		Drive("1", "1");
		// Above z 97 the 2-unit BusStop box first overlaps the 4-unit PickPoint at z 100; the fail
		// panel must come between 1.4 and 1.6 s later.
		Assert.True(Until(() => BusZ > 97));
		Program.Do("wait 1.4");
		Assert.False(On("levelFailPanel"));
		Program.Do("wait 0.2");
		Assert.True(On("levelFailPanel"));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("interstitial", Log.ToString());
		// Retry puts the time scale back to 1 and the bus at the route's start, z 0.
		Program.Do("click Retry_LevelFail");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, BusZ);
	}

	[Fact]
	public void PassengersBoardAtThePickPoint () {
		Load(1);
		// Throttle 0.4 reaches the pick point slowly enough for the door to open rather than the
		// level failing.
		Drive("1", "0.4");
		Assert.True(Until(() => Door("OpenDoor")));
		Assert.True(On("Camera_2") && !On("Camera_1"));
		Assert.Equal(" 0", Get<UILabel>("SpeedLabel").text);
		Assert.True(Until(() => On("DumyPassengers1") && !On("Passenger1")));
		Assert.True(Until(() => Door("CloseDoor")));
		Assert.False(Door("OpenDoor"));
		Assert.True(On("DumyPassengers2") && On("Camera_1"));
		Assert.Equal(2, Get<PassengerConductor>("BusConductor").TotatalPassenger);
		float stop = BusZ;
		Drive("1", "0.4");
		Program.Do("wait 1");
		Assert.True(BusZ > stop + 5);
	}

	[Fact]
	public void PassengersGetOffAtTheDropPointScoreAndTheNextLevelFollows () {
		PickUp();
		Drive("1", "0.4");
		Assert.True(Until(() => Door("OpenDoor")));
		Assert.True(Until(() => On("PassengerOut1") && On("PassengerOut2")));
		Assert.False(On("DumyPassengers1"));
		Assert.True(Until(() => ScoreController.score == 100));
		Assert.Equal(100, PlayerPrefs.GetInt("TotalScore"));
		Program.Do("wait 0.1");
		Assert.Equal(100, PlayerPrefs.GetInt("HighScore"));
		Assert.True(Vector3.Distance(Scenes.Find("PassengerOut1").transform.position, Scenes.Find("ExitPoint").transform.position) <= 1.5f);
		// The level-up panel must appear between 1.7 and 2.0 s after the extra 0.1 s wait.
		Program.Do("wait 1.7");
		Assert.False(On("levelUpPanel"));
		Program.Do("wait 0.3");
		Assert.True(On("levelUpPanel"));
		Assert.Contains("Unity video", Log.ToString());
		Program.Do("click Next_LevelUP");
		Assert.Equal(2, PlayerPrefs.GetInt("LevelNumber"));
		Assert.Equal(2, PlayerPrefs.GetInt("LeveltoUnlock"));
		Assert.True(On("LevelScontent2") && On("PauseButton"));
	}

	[Fact]
	public void PauseResumeReplayAndHome () {
		Load(1);
		Drive("1", "1");
		Program.Do("wait 1");
		Program.Do("click PauseButton");
		Assert.True(On("PausePanel"));
		Assert.False(On("GameplayUI") || Get<AudioSource>("UIRoot").isPlaying);
		float paused = BusZ;
		Program.Do("wait 1");
		Assert.Equal(paused, BusZ);
		Program.Do("click Resume_pause");
		Assert.False(On("PausePanel"));
		Assert.True(BusZ > paused && Get<AudioSource>("UIRoot").isPlaying);
		Program.Do("click PauseButton");
		Program.Do("click replay_pause");
		Assert.Equal(0, BusZ);
		Assert.Equal(1, Time.timeScale);
		Program.Do("click PauseButton");
		Program.Do("click Home_pause");
		Assert.True(On("MainMenuePanel"));
	}

	[Fact]
	public void GameplayMusicFollowsTheMusicSetting () {
		Load(1);
		Assert.True(Get<AudioSource>("UIRoot").isPlaying);
		Load(1, ("Music", 1));
		Assert.False(Get<AudioSource>("UIRoot").isPlaying);
	}

	[Fact]
	public void SecondCameraIsOnInsideTheCube () {
		PickUp();
		Drive("1", "1");
		// Camera_2 is on while the raised cameraChangeScene box is inside the Cube at z 170, that
		// is while the bus is between z 168 and 172.
		Assert.True(Until(() => On("Camera_2")));
		Assert.False(On("Camera_1"));
		Assert.True(Until(() => On("Camera_1") && !On("Camera_2")));
		Assert.Contains("other GameObject Name==Cube", Log.ToString());
	}

	[Fact]
	public void TrafficCarWheelsSpin () {
		Load(1);
		float before = Scenes.Find("Wheel1").transform.eulerAngles.x;
		Program.Do("wait 1");
		// The wheel's x angle must grow by 180 in one second, compared to one decimal place.
		Assert.Equal(before + 180, Scenes.Find("Wheel1").transform.eulerAngles.x, 1);
	}
}
