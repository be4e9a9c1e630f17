using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's scenes the way a player does, through the example's own commands.
static class Game {
	public static StringWriter Log;

	// Loads the scene afresh at level 1 with the given PlayerPrefs, and captures what Debug.Log prints from then on.
	public static void Load (int scene, params (string key, int value)[] prefs) {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("LevelNumber", 1);
		foreach ((string key, int value) in prefs)
			PlayerPrefs.SetInt(key, value);
		Time.timeScale = 1;
		Scenes.Register();
		Application.LoadLevel(scene);
		Program.Do("wait 0.04");
		Console.SetOut(Log = new StringWriter());
	}

	public static bool On (string name) {
		return Scenes.Find(name) != null;
	}

	public static T Get<T> (string name) {
		return Scenes.Find(name).GetComponent<T>();
	}

	public static float BusZ { get { return Scenes.Find("Bus").transform.position.z; } }

	// Runs frames until the condition holds, for at most the given seconds; true when it held.
	public static bool Until (Func<bool> condition, float seconds = 30) {
		for (float t = 0; t < seconds && !condition(); t += 0.02f)
			SceneManager.Frame(0.02f);
		return condition();
	}

	public static void Drive (string direction, string throttle) {
		Program.Do("slide R_DSlider " + direction);
		Program.Do("slide Race_Slider " + throttle);
	}

	public static bool Door (string flag) {
		bool value;
		return Get<Animator>("Door").parameters.TryGetValue(flag, out value) && value;
	}

	// Level 1 driven slowly to the pick point until the passengers have boarded and the door has closed.
	public static void PickUp (params (string key, int value)[] prefs) {
		Load(1, prefs);
		Drive("1", "0.4");
		Assert.True(Until(() => Door("CloseDoor")));
	}
}
