using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The engine's host part: starts the game at the menu, or at the level named as the argument, and
/// plays it from typed commands, one a line, printing the new log lines and the GUI drawn.
/// </summary>
static class Program
{
	const string Usage = "commands: click X Y | touch X Y | key Escape | wait S | look";
	static int shown;

	static void Main(string[] args)
	{
		Levels.Register();
		Engine.Start(args.Length > 0 ? args[0] : "menu");
		Engine.Frame();
		Console.WriteLine(Usage);
		Print();
		string line;
		while (!Engine.Quitting && (line = Console.ReadLine()) != null) {
			var w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			try {
				if (w.Length == 0)
					continue;
				else if (w[0] == "click")
					Engine.Click(float.Parse(w[1]), float.Parse(w[2]));
				else if (w[0] == "touch")
					Engine.Touch(float.Parse(w[1]), float.Parse(w[2]));
				else if (w[0] == "key")
					Engine.Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
				else if (w[0] == "wait")
					Engine.Run(float.Parse(w[1]));
				else if (w[0] == "look")
					Look();
				else
					throw new FormatException();
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
				Console.WriteLine(Usage);
				continue;
			}
			Print();
		}
	}

	static void Print()
	{
		foreach (var l in Engine.Log.Skip(shown))
			Console.WriteLine("log: " + l);
		shown = Engine.Log.Count;
		Console.WriteLine("== " + Application.loadedLevelName + ", time " + Time.time.ToString("0.00") + " s, time scale " + Time.timeScale);
		foreach (var d in Engine.Drawn)
			Console.WriteLine("   " + d);
	}

	static void Look()
	{
		foreach (var g in Engine.Objects) {
			var s = Camera.main.WorldToScreenPoint(g.transform.position);
			Console.WriteLine(string.Format("   {0} [{1}] at {2}, screen {3:0} {4:0}{5}", g.name, g.tag, g.transform.position, s.x, Screen.height - s.y,
				g.renderer != null ? ", colour " + g.renderer.material.color : ""));
		}
	}
}
