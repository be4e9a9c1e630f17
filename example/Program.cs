using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using SWS;

/// <summary>
/// Plays the engine's part: loads the menu, then reads one command a line (click NAME, slide NAME VALUE,
/// key Escape, wait SECONDS), runs frames of 0.02 s and prints the Debug.Log lines and what changed on screen.
/// </summary>
public static class Program {
	static bool quit;
	static List<string> shown = new List<string>();

	public static void Main () {
		Scenes.Register();
		Application.quitting += () => quit = true;
		Application.LoadLevel(0);
		Frames(0.04f, KeyCode.None);
		Show();
		string line;
		while (!quit && (line = Console.ReadLine()) != null) {
			Do(line);
			Show();
		}
	}

	public static void Do (string command) {
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		GameObject target = words.Length > 1 ? Scenes.Find(words[1]) : null;
		if (words[0] == "wait")
			Frames(float.Parse(words[1], CultureInfo.InvariantCulture), KeyCode.None);
		else if (words[0] == "key")
			Frames(0.04f, Enum.Parse<KeyCode>(words[1]));
		else if (target == null || (words[0] != "click" && words[0] != "slide"))
			Console.WriteLine("cannot do \"" + command + "\": no such command or no active object of that name; commands: click NAME, slide NAME VALUE, key Escape, wait SECONDS");
		else {
			if (words[0] == "slide")
				target.GetComponent<UISlider>().sliderValue = float.Parse(words[2], CultureInfo.InvariantCulture);
			else
				target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			Frames(0.04f, KeyCode.None);
		}
	}

	// Two frames at least, so that a scene loaded at the end of the first has started in the second.
	static void Frames (float seconds, KeyCode key) {
		for (int i = 0; i < Math.Max(2, (int)Math.Round(seconds / 0.02f)) && !quit; i++)
			SceneManager.Frame(0.02f, i == 0 ? key : KeyCode.None);
	}

	// One line per object active in the hierarchy; prints the lines that went and came since the last command.
	static void Show () {
		List<string> now = new List<string>();
		foreach (GameObject g in SceneManager.Objects)
			if (g.activeInHierarchy)
				now.Add(g.name + Shows(g));
		foreach (string line in shown)
			if (!now.Contains(line))
				Console.WriteLine("- " + line);
		foreach (string line in now)
			if (!shown.Contains(line))
				Console.WriteLine("+ " + line);
		shown = now;
	}

	static string Shows (GameObject g) {
		string text = "";
		if (g.GetComponent<UILabel>() != null)
			text += " \"" + g.GetComponent<UILabel>().text + "\"";
		if (g.GetComponent<UISlider>() != null)
			text += " " + g.GetComponent<UISlider>().sliderValue.ToString(CultureInfo.InvariantCulture);
		if (g.GetComponent<MeshRenderer>() != null)
			foreach (Material material in g.GetComponent<MeshRenderer>().materials)
				text += string.Format(CultureInfo.InvariantCulture, " colour({0} {1} {2})", material.color.r, material.color.g, material.color.b);
		if (g.GetComponent<AudioSource>() != null && g.GetComponent<AudioSource>().isPlaying)
			text += " playing";
		if (g.GetComponent<Animator>() != null)
			foreach (KeyValuePair<string, bool> flag in g.GetComponent<Animator>().parameters)
				if (flag.Value)
					text += " " + flag.Key;
		if (g.GetComponent<splineMove>() != null || g.GetComponent<CharacterController>() != null)
			text += string.Format(CultureInfo.InvariantCulture, " at ({0:0.0}, {1:0.0}, {2:0.0})", g.transform.position.x, g.transform.position.y, g.transform.position.z);
		if (g.GetComponent<ScoreController>() != null)
			text += " score " + ScoreController.score;
		return text;
	}
}
