using UnityEngine;
using UnityEngine.SceneManagement;
using SWS;

/// <summary>
/// The game's two scenes, built in code with only the objects and inspector values that the scripts look up.
/// Objects are named after the field that holds them. No art: an object is a name, a position and its components.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Seats on the bus and waiting passengers per level, and also the target handed to
	/// PassengerConductor; the tests expect a count of 2 after boarding.
	/// </summary>
	const int Passengers = 2;

	public static void Register () {
		SceneManager.Scenes[0] = Menu;
		SceneManager.Scenes[1] = Gameplay;
	}

	public static GameObject Find (string name) {
		// Returns the first object in creation order whose name matches and that is active in the
		// hierarchy, or null. Inactive namesakes, such as a PickPoint in a level left inactive,
		// are skipped, so one name reaches the object that is showing.
		return SceneManager.Objects.Find(g => g.name == name && g.activeInHierarchy);
	}

	static GameObject Make (string name, GameObject parent, bool active = true, Vector3 at = default(Vector3)) {
		GameObject made = new GameObject(name);
		if (parent != null)
			made.transform.SetParent(parent.transform);
		// Set after SetParent, which keeps the world position, so at becomes an offset from the
		// parent; e.g. cameraChangeScene at (0, 5, 0) stays 5 above the bus wherever it moves.
		made.transform.localPosition = at;
		made.SetActive(active);
		return made;
	}

	// Makes one object for each field, named after it, hands it to that field of the script and returns the last.
	static GameObject Hold (MonoBehaviour script, GameObject parent, params string[] fields) {
		GameObject made = null;
		foreach (string field in fields) {
			made = Make(field, parent);
			// GetField looks up a public instance field named exactly like the object; if the
			// script has no such field it returns null and this call throws. The last object made
			// is returned so the caller can hide it or add a component.
			script.GetType().GetField(field).SetValue(script, made);
		}
		return made;
	}

	static GameObject Box (GameObject g, float size) {
		// A trigger cube: two boxes touch when, on every axis, twice the distance between centres
		// is below the sum of sizes. E.g. the 2-box BusStop and a 4-box PickPoint at z 100 touch
		// while the bus is between z 97 and 103.
		g.AddComponent<BoxCollider>().size = new Vector3(size, size, size);
		return g;
	}

	static void Menu () {
		GameObject root = Make("UIRoot", null);
		root.AddComponent<AudioSource>();
		MainManueController menu = root.AddComponent<MainManueController>();
		menu.UIRoot = root;
		Hold(menu, root, "MainMenuePanel");
		Hold(menu, menu.MainMenuePanel, "PlayButtonPanel");
		Hold(menu, menu.PlayButtonPanel, "PlayButton", "MoreGamesButton", "RateUsButton", "MusicOnButton", "MusicOffButton",
			"SoundOnButton", "SoundOFFButton", "TwitterButton", "FacebookButton", "ExitButton");
		Hold(menu, root, "ExitPanel").SetActive(false);
		Hold(menu, menu.ExitPanel, "YesButton", "NoButton");

		ColorChange colour = Hold(menu, root, "BusSelectionPanel").AddComponent<ColorChange>();
		menu.BusSelectionPanel.SetActive(false);
		colour.ColorSelectioPanel = menu.BusSelectionPanel;
		colour.MainManuePanel = menu.MainMenuePanel;
		Hold(colour, menu.BusSelectionPanel, "YellowButton", "BlueButton", "GreenButton", "GrayButton", "CyanButton",
			"StartButton", "BackBUtton", "Body", "MOneyEarneLabel").AddComponent<UILabel>();
		colour.Body.AddComponent<MeshRenderer>().materials = new Material[] { new Material(), new Material() };
		colour.VehicelPriceText = Make("VehicelPriceText", menu.BusSelectionPanel).AddComponent<UILabel>();

		levelSlectUI levels = Hold(colour, root, "LevelSelectionPanel").AddComponent<levelSlectUI>();
		colour.LevelSelectionPanel.SetActive(false);
		levels.LevelSelecPanel = colour.LevelSelectionPanel;
		levels.ColorSelectionPanel = menu.BusSelectionPanel;
		for (int i = 1; i <= 10; i++) {
			Hold(levels, levels.LevelSelecPanel, "L" + i + "Button").SetActive(i == 1);
			if (i > 1)
				Hold(levels, levels.LevelSelecPanel, "Lock" + i);
		}
		Hold(levels, levels.LevelSelecPanel, "BackHomeButton");
		levels._TotalCashLabel = Make("_TotalCashLabel", levels.LevelSelecPanel).AddComponent<UILabel>();
		Hold(levels, root, "Loading_panel").SetActive(false);
	}

	static void Gameplay () {
		GameObject root = Make("UIRoot", null);
		root.AddComponent<AudioSource>();
		GameplayUIController ui = root.AddComponent<GameplayUIController>();
		Hold(ui, root, "PauseButton");
		Hold(ui, root, "PausePanel").SetActive(false);
		Hold(ui, ui.PausePanel, "Home_pause", "Resume_pause", "replay_pause");
		Hold(ui, root, "levelUpPanel").SetActive(false);
		Hold(ui, ui.levelUpPanel, "Home_LevelUP", "Next_LevelUP", "Replay_LevelUP");
		Hold(ui, root, "levelFailPanel").SetActive(false);
		Hold(ui, ui.levelFailPanel, "Home_LevelFail", "Retry_LevelFail");
		Hold(ui, root, "LoadingPanel").SetActive(false);
		CarControles controls = Hold(ui, root, "GameplayUI").AddComponent<CarControles>();
		// Starts at 0.5, the value the tests use to hold the bus still; 1 drives it forward and 0
		// back.
		Hold(controls, ui.GameplayUI, "R_DSlider").AddComponent<UISlider>().sliderValue = 0.5f;
		Hold(controls, ui.GameplayUI, "Race_Slider").AddComponent<UISlider>();

		GameObject conductor = Make("BusConductor", null);
		conductor.tag = "Conductor";
		PassengerConductor counter = conductor.AddComponent<PassengerConductor>();
		counter.TargetPassenger = Passengers;
		counter.GameplayUI = root;
		GameObject score = Make("ScoreController", null);
		score.tag = "ScoreController";
		score.AddComponent<ScoreController>();

		GameObject bus = Make("Bus", null);
		bus.tag = "Bus";
		controls.Car = bus;
		bus.AddComponent<splineMove>();
		playerPositionHoldar holder = bus.AddComponent<playerPositionHoldar>();
		bus.AddComponent<VehicleSpeedControler>().SpeedLabel = Make("SpeedLabel", ui.GameplayUI).AddComponent<UILabel>();
		SpeedReduceAlert alert = bus.AddComponent<SpeedReduceAlert>();
		Hold(alert, ui.GameplayUI, "CautionBg").SetActive(false);
		alert.Bus = Make("BusStop", bus);
		// The BusStop trigger is a 2-box at the bus's own position, so it moves with the bus and
		// meets each level's pick and drop points.
		BusStop stop = Box(alert.Bus, 2).AddComponent<BusStop>();
		stop.ParentObject = bus;
		stop.UIRoot = root;
		Hold(stop, bus, "Door").AddComponent<Animator>();
		Hold(stop, bus, "Camera_1", "Camera_2").SetActive(false);
		Hold(stop, bus, "DoorOpeningAudio").SetActive(false);
		Hold(controls, bus, "ReverseAudio").SetActive(false);
		// Raised 5 so that it meets only the Cube, which is also at y 5. On y, 5 * 2 = 10 is not
		// below 2 + 4 or 2 + 2, so this box never touches the pick or drop points or the BusStop
		// box, and the BusStop box never touches the Cube.
		cameraChangeScene cameras = Box(Make("cameraChangeScene", bus, true, new Vector3(0, 5, 0)), 2).AddComponent<cameraChangeScene>();
		cameras.Camera_01 = stop.Camera_1;
		cameras.Camera_02 = stop.Camera_2;
		Transform door = Make("EndPOint_In", bus, true, new Vector3(1.5f, 0, 0)).transform;

		// One array shared by every walker, so the seats' walkers, made before the level loop,
		// still see each level's ExitPoint once it is filled in below.
		Transform[] exits = new Transform[10];
		GameObject[] seats = new GameObject[Passengers];
		for (int k = 0; k < Passengers; k++) {
			seats[k] = Make("DumyPassengers" + (k + 1), bus, false, new Vector3(0, 0, -2 * k));
			PassangerAtstop seat = seats[k].AddComponent<PassangerAtstop>();
			seat.PassengerOut = Make("PassengerOut" + (k + 1), seats[k], false);
			seat.PassengerOut.layer = 9;
			Walker(seat.PassengerOut, door, exits);
		}
		holder.LevelScontent = new GameObject[10];
		for (int i = 1; i <= 10; i++) {
			GameObject level = holder.LevelScontent[i - 1] = Make("LevelScontent" + i, null, false);
			PathManager route = Make("Route", level).AddComponent<PathManager>();
			route.waypoints = new Transform[] { Make("Waypoint1", route.gameObject).transform,
				Make("Waypoint2", route.gameObject, true, new Vector3(0, 0, 150)).transform,
				Make("Waypoint3", route.gameObject, true, new Vector3(0, 0, 300)).transform };
			// Level 1 is keyed Level_1_Path and the others LevelN_BusPath, e.g. Level3_BusPath.
			// The dictionary is static and survives a scene load, so each Gameplay build
			// overwrites the keys with its new routes.
			WaypointManager.Paths[i == 1 ? "Level_1_Path" : "Level" + i + "_BusPath"] = route;
			Box(Make("PickPoint", level, true, new Vector3(0, 0, 100)), 4).tag = "PickPoint";
			Box(Make("DropPoint", level, true, new Vector3(0, 0, 250)), 4).tag = "DropPoint";
			Box(Make("Cube", level, true, new Vector3(0, 5, 170)), 2);
			exits[i - 1] = Make("ExitPoint", level, true, new Vector3(8, 0, 250)).transform;
			for (int k = 0; k < Passengers; k++)
				Walker(Make("Passenger" + (k + 1), level, true, new Vector3(4, 0, 100 + 2 * k)), door, exits).DumyPassengers = seats[k];
			trafficCar car = Make("trafficCar", level, true, new Vector3(-6, 0, 60)).AddComponent<trafficCar>();
			car.wheelTurnSpeed = 90;
			car.wheelObjs = new Transform[] { Make("Wheel1", car.gameObject).transform, Make("Wheel2", car.gameObject).transform };
		}
	}

	static PassngerWalk Walker (GameObject passenger, Transform door, Transform[] exits) {
		passenger.AddComponent<CharacterController>();
		passenger.AddComponent<Animation>();
		PassngerWalk walk = passenger.AddComponent<PassngerWalk>();
		walk.EndPOint_In = door;
		walk.EndPOint_Out = exits;
		walk.MoveSpeed = 3;
		return walk;
	}
}
