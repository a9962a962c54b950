using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one per process, as Unity's is: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the engine's frames for the tests, over the levels the example builds.</summary>
static class Play
{
	static readonly Dictionary<string, string> modeButtons = new Dictionary<string, string> {
		{ "Survival_mode", "SurvivalS" }, { "Fruit_mode", "FruitS" }, { "Timer_mode", "TimerS" } };

	static Play()
	{
		Levels.Register();
		Engine.AddLevel("empty", () => { });
	}

	/// <summary>A new game in an empty scene, for scripts that no level holds.</summary>
	public static void Scene() { Engine.Start("empty"); }

	/// <summary>A new game from the menu, through New Game and the mode screen, as a player gets there.</summary>
	public static void Level(string level)
	{
		Engine.Start("menu");
		Engine.Frame();
		if (level != "menu") {
			Press("NewGame");
			Engine.Frame();
		}
		if (modeButtons.ContainsKey(level)) {
			Press(modeButtons[level]);
			Engine.Frame();
		}
		Assert.Equal(level, Application.loadedLevelName);
	}

	/// <summary>Clicks the middle of the topmost button that the last frame drew with this style.</summary>
	public static void Press(string style)
	{
		var r = Engine.Drawn.First(d => d.kind == "Button" && d.style == style).rect;
		Engine.Click(r.x + r.width / 2, r.y + r.height / 2);
	}

	/// <summary>Clicks the middle of a rect that a script draws a button in.</summary>
	public static void Click(Rect r) { Engine.Click(r.x + r.width / 2, r.y + r.height / 2); }

	public static bool Shows(string style) { return Engine.Drawn.Any(d => d.style == style); }

	public static int Count(string name) { return Engine.Objects.Count(g => g.name == name); }

	public static int Logged(string line, int from = 0) { return Engine.Log.Skip(from).Count(l => l == line); }

	/// <summary>Runs frames until a thrown object meets the test, at most for the given game time.</summary>
	public static GameObject WaitFor(Func<GameObject, bool> test, float seconds = 20)
	{
		for (int i = 0; i < seconds / Engine.step; i++) {
			var found = Engine.Objects.FirstOrDefault(g => g.GetComponent<Rigidbody>() != null && test(g));
			if (found != null)
				return found;
			Engine.Frame();
		}
		throw new TimeoutException("nothing came");
	}

	public static void Click(GameObject target)
	{
		var s = Camera.main.WorldToScreenPoint(target.transform.position);
		Engine.Click(s.x, Screen.height - s.y);
	}

	/// <summary>Stops the spawners and clears what they threw, so that a test places what it throws at.</summary>
	public static void StopSpawning()
	{
		Resolve<Transform>("spawner").gameObject.SetActive(false);
		Resolve<Transform>("bombs").gameObject.SetActive(false);
		foreach (var g in Engine.Objects.Where(g => g.GetComponent<Rigidbody>() != null))
			UnityEngine.Object.Destroy(g);
		Engine.Frame();
	}

	/// <summary>A clone of the level's own prefab with this tag, at rest in the middle of the screen.</summary>
	public static GameObject Place(string tag)
	{
		var prefabs = Resolve<fruitmoving>("spawner").fruits.Concat(Resolve<bombInstantiate>("bombs").fruits);
		return (GameObject)UnityEngine.Object.Instantiate(prefabs.First(f => f.tag == tag), new Vector3(0, 0.1f, -0.3f), Quaternion.identity);
	}

	static T Resolve<T>(string name) where T : Component
	{
		return Engine.Objects.First(g => g.name == name).GetComponent<T>();
	}

	/// <summary>Throws at a placed prefab and lets the star fly.</summary>
	public static GameObject Hit(string tag)
	{
		var fruit = Place(tag);
		Click(fruit);
		Engine.Run(0.4f);
		Assert.False(fruit);
		return fruit;
	}

	/// <summary>What each launch was when it came: its time, name, tag, position and body.</summary>
	public static List<(float time, string name, string tag, Vector3 position, Vector3 velocity, Vector3 spin)> Launches(float seconds)
	{
		var seen = new HashSet<GameObject>();
		var launches = new List<(float, string, string, Vector3, Vector3, Vector3)>();
		for (int i = 0; i < seconds / Engine.step; i++) {
			Engine.Frame();
			foreach (var g in Engine.Objects.Where(g => g.name.EndsWith("(Clone)") && g.GetComponent<Rigidbody>() != null && seen.Add(g))) {
				var body = g.GetComponent<Rigidbody>();
				launches.Add((Time.time, g.name, g.tag, g.transform.position, body.velocity, body.angularVelocity));
			}
		}
		return launches;
	}
}
