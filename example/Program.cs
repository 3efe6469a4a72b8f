// The host's part: registers the build's scenes, loads scene 0, then plays commands from standard
// input, one a line, printing the screen after each.
using System;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program {
	public static void Main() {
		Start();
		Console.Write(Print());
		string line;
		while ((line = Console.ReadLine()) != null) Console.Write(Run(line));
	}

	public static void Start() {
		Application.names = new[] { "Main", "Level 1", "Level 2", "End", "Credits" };
		Application.builders = new Action[] { () => new GameObject("Main Menu", typeof(MainMenu)), Scenes.Level, Scenes.Level,
			() => new GameObject("End", typeof(BackToMain)), () => new GameObject("Credits", typeof(BackToMain)) };
		Input.touches = new Touch[0];
		Application.LoadLevel(0);
		Application.Load();
	}

	// Plays one command and returns what the screen then shows.
	public static string Run(string line) {
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (words[0]) {
				case "click":
					GUI.click = line.Trim().Substring(5).Trim();
					break;
				case "touch":
					Input.touches = Input.touches.Append(new Touch { position = new Vector2(float.Parse(words[1]), float.Parse(words[2])) }).ToArray();
					break;
				case "release":
					Input.touches = new Touch[0];
					break;
				case "run":
					for (var i = int.Parse(words[1]); i > 0; i--) Application.Frame();
					break;
				default:
					throw new FormatException();
			}
		} catch (Exception e) when (e is FormatException || e is OverflowException || e is IndexOutOfRangeException) {
			return "unknown command: " + line + "\n" + Print();
		}
		return Print();
	}

	public static string Print() {
		var screen = new StringBuilder($"== scene {Application.loadedLevel} {Application.names[Application.loadedLevel]}\n");
		foreach (var control in GUI.drawn) screen.AppendLine("  " + control);
		foreach (var o in GameObject.scene) {
			screen.AppendLine($"  {o.name} at {o.transform.position}");
			var car = o.GetComponent<Car>();
			if (car) screen.AppendLine($"    velocity {o.GetComponent<Rigidbody2D>().velocity} fuel {car.Fuel:F2} parent {(o.transform.parent ? o.transform.parent.gameObject.name : "none")}");
			var text = o.GetComponent<TextMesh>();
			if (text) screen.AppendLine($"    text \"{text.text}\"");
		}
		return screen.ToString();
	}
}
