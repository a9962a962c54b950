/*
 * Builds each level's scene objects and connects the game scripts to them. Register hands the
 * builder methods to Engine once, and the engine calls one of them while it loads that level.
 * Every object Obj makes joins the scene, and each script added to it gets Awake after the builder
 * returns. Menu and ModeScreen lay out GUI screens. Mode builds all three play levels and reads
 * the loaded level's name to choose the timer, scoring and miss scripts. Fruit, the explosion and
 * the shuriken are prefab templates kept out of the scene, and Styled fills each script's style
 * and texture fields before its rects are set.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// The five levels in build order, each built from the scripts with plain Inspector values, as the
/// engine would load its scenes: rects laid out on the 1280x800 screen, styles and textures named
/// after their fields.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Set on the first call, so a second Register adds no duplicate entries to the engine's level
	/// list.
	/// </summary>
	static bool registered;

	public static void Register()
	{
		if (registered)
			return;
		registered = true;
		// Entry order is the build index: menu 0, mode1 1, then the three play levels 2 to 4,
		// which all share one builder.
		Engine.AddLevel("menu", Menu);
		Engine.AddLevel("mode1", ModeScreen);
		Engine.AddLevel("Survival_mode", Mode);
		Engine.AddLevel("Fruit_mode", Mode);
		Engine.AddLevel("Timer_mode", Mode);
	}

	// The end panels share one layout, the pause panel a column above it, the quit dialog covers both.
	static readonly Rect EndBack = new Rect(240, 150, 800, 600), EndMenu = new Rect(300, 630, 200, 90),
		EndRestart = new Rect(540, 630, 200, 90), EndNext = new Rect(780, 630, 200, 90);

	static void Menu()
	{
		var pivot = Obj("pivot", 0, 0, 0);
		// The camera sits 2 up and 10 back and turns toward the pivot at the origin, which
		// showcasecam also gets as its rotationPoint.
		var cam = Obj("Camera", 0, 2, -10);
		cam.transform.LookAt(pivot.transform.position);
		cam.AddComponent<Camera>();
		cam.AddComponent<showcasecam>().rotationPoint = pivot.transform;
		var menu = Obj("menu", 0, 0, 0);
		menu.AddComponent<AudioSource>();
		// Styled runs before the rects are set, so no GUIStyle or Texture2D field is left null;
		// the GUI stub reads style.name or image.name on every draw.
		var gui = Styled(menu.AddComponent<guiScript>());
		gui.backgrndR = new Rect(0, 0, 1280, 800);
		gui.panelR = new Rect(340, 60, 600, 680);
		gui.panel1R = new Rect(390, 100, 500, 120);
		// Rects are centred on x = 640: NewGame spans 440 to 840, and the two sound buttons split
		// that span as 440 to 630 and 650 to 840, with a 20-pixel gap.
		gui.NewGameR = new Rect(440, 260, 400, 110);
		gui.SoundR = new Rect(440, 400, 190, 110);
		gui.Sound1R = new Rect(650, 400, 190, 110);
		var quit = Styled(menu.AddComponent<QuitGame>());
		quit.panel1R = new Rect(0, 0, 1280, 800);
		quit.panelR = new Rect(390, 220, 500, 360);
		quit.QuitR = new Rect(440, 250, 400, 100);
		quit.yesR = new Rect(440, 420, 190, 100);
		quit.noR = new Rect(650, 420, 190, 100);
	}

	static void ModeScreen()
	{
		Obj("Camera", 0, 0, -10).AddComponent<Camera>();
		var screen = Obj("modes", 0, 0, 0);
		var modes = Styled(screen.AddComponent<modeSelection>());
		modes.panelR = new Rect(0, 0, 1280, 800);
		modes.backR = new Rect(390, 60, 500, 120);
		modes.SurvivalR = new Rect(440, 240, 400, 110);
		modes.FruitR = new Rect(440, 380, 400, 110);
		modes.TimerR = new Rect(440, 520, 400, 110);
		QuitDialog(screen);
	}

	static void QuitDialog(GameObject owner)
	{
		var quit = Styled(owner.AddComponent<Quit>());
		quit.panel1R = new Rect(0, 0, 1280, 800);
		quit.panelR = new Rect(390, 220, 500, 360);
		quit.Quit1R = new Rect(440, 250, 400, 100);
		quit.yesR = new Rect(440, 420, 190, 100);
		quit.noR = new Rect(650, 420, 190, 100);
	}

	/// <summary>
	/// A play level. The camera looks along world x, so world z runs across the screen (2 by 1.25
	/// units); fruit rises from below the screen to about its middle.
	/// </summary>
	static void Mode()
	{
		// Read before anything is built, because one builder serves all three play levels and this
		// name picks the scripts that differ between them.
		string level = Application.loadedLevelName;
		var cam = Obj("Camera", -10, 0, 0);
		cam.transform.LookAt(Vector3.zero);
		// An orthographic size of 0.625 gives a view 1.25 units tall, which is 2 units wide at
		// 1280/800, so y runs from -0.625 to 0.625 and z from -1 to 1.
		cam.AddComponent<Camera>().orthographicSize = 0.625f;
		cam.AddComponent<TouchToMouse>();

		var explosion = Engine.Prefab("explosion");
		explosion.AddComponent<Light>().intensity = 4;
		explosion.AddComponent<FlashLight>();
		explosion.AddComponent<TimedObjectDestroyer>().lifeTime = 2;
		var shuri = Engine.Prefab("shuri");
		shuri.AddComponent<Collider>().radius = 0.125f;
		var star = shuri.AddComponent<destroyShuriken>();
		// On Instantiate, Engine.Remap points audio at the clone's own AudioSource, while
		// explosion, which is not part of the copy, keeps pointing at the prefab.
		star.audio = shuri.AddComponent<AudioSource>();
		star.fruit = new AudioClip { name = "fruit" };
		star.explosion = explosion;

		var hand = Obj("hand", -0.4f, -0.5f, 0);
		var fire = hand.AddComponent<Animator>();
		fire.AddEvent("fire", 0.1f, "moved");
		fire.AddEvent("fire", 0.3f, "back");
		var point = Obj("Point", -0.4f, -0.42f, 0);
		point.transform.parent = hand.transform;
		var thrower = hand.AddComponent<charactershuri>();
		thrower.Point = point;
		thrower.Control = Obj("Control", -0.4f, -0.55f, 0);
		thrower.shuri = shuri;
		Obj("game", 0, -5, 0).AddComponent<particle>();

		// Spawners sit at y -0.75, below the visible bottom edge of -0.625.
		var spawner = Obj("spawner", 0, -0.75f, 0).AddComponent<fruitmoving>();
		spawner.fruits = new[] { Fruit("apple", "ball", 0.45f), Fruit("orange", "ball", 0.45f), Fruit("banana", "bananaClone", 0.45f),
			Fruit("pumpkin", "pump", 0.45f), Fruit("peach", "PeachClone", 0.45f), Fruit("squash", "pump", 0.45f),
			Fruit("lemon", "ball", 0.45f), Fruit("gourd", "pump", 0.45f) };
		spawner.spawnPoints = new[] { Obj("spawn0", 0, -0.75f, -0.75f), Obj("spawn1", 0, -0.75f, 0.75f), Obj("spawn2", 0, -0.75f, 0) };
		var bombs = Obj("bombs", 0, -0.75f, 0).AddComponent<bombInstantiate>();
		bombs.fruits = new[] { Fruit("bomb", "bomb", 0.68f) };
		bombs.spawnPoints = new[] { Obj("bombSpawn0", 0, -0.75f, 0.4f), Obj("bombSpawn1", 0, -0.75f, -0.4f) };

		var timerObject = Obj("timer", 0, 0, 0);
		if (level == "Timer_mode") {
			var clock = Styled(timerObject.AddComponent<timer>());
			clock.myTimer = 60;
			clock.offsetY = 20; clock.sizex = 320; clock.sizey = 190;
			clock.offsetY1 = 30; clock.offsetY2 = 110;
			clock.backR = EndBack; clock.MainMenuR = EndMenu; clock.RestartR = EndRestart; clock.NextR = EndNext;
		} else {
			Styled(timerObject.AddComponent<currentScore>()).offsetY2 = 190;
		}
		var pump = Obj("pump", 0, 0, 0);
		if (level == "Fruit_mode") {
			var hits = Styled(pump.AddComponent<particular_fruit>());
			hits.offsetY = 20; hits.sizey = 260; hits.offsetY1 = 30; hits.offsetY2 = 110;
			hits.backR = EndBack; hits.MainMenuR = EndMenu; hits.RestartR = EndRestart; hits.modeR = EndNext;
		} else {
			pump.AddComponent<counter>();
		}

		var ui = Obj("ui", 0, 0, 0);
		var pause = Styled(ui.AddComponent<Pause>());
		pause.pauseBtnR = new Rect(1180, 20, 80, 80);
		pause.panelR = new Rect(440, 150, 400, 450);
		pause.resumeR = new Rect(490, 190, 300, 100);
		pause.restartR = new Rect(490, 320, 300, 100);
		pause.menuR = new Rect(490, 450, 300, 100);
		QuitDialog(ui);
		var complete = Styled(ui.AddComponent<LevelCompleteGui>());
		complete.backR = EndBack; complete.MainMenuR = EndMenu; complete.RestartR = EndRestart; complete.NextR = EndNext;
		var master = Styled(ui.AddComponent<masterObject>());
		master.backR = new Rect(20, 560, 240, 220);
		master.MainMenuR = new Rect(40, 580, 200, 80);
		master.RestartR = new Rect(40, 680, 200, 80);

		if (level == "Timer_mode")
			return;
		// Below the screen, fruit falls into this trigger after its flight.
		var floor = Obj("missedZone", 0, -11.5f, 0);
		// A radius-10 sphere centred at y -11.5 touches a fruit's 0.2 radius at under 10.2 apart,
		// so a fruit directly above it enters once its centre falls below y = -1.3.
		var zone = floor.AddComponent<Collider>();
		zone.isTrigger = true;
		zone.radius = 10;
		if (level == "Survival_mode") {
			var missed = Styled(floor.AddComponent<fruitmissed>());
			missed.offsetY = 20; missed.sizey = 260; missed.offsetY1 = 30; missed.offsetY2 = 110;
			missed.backR = EndBack; missed.MainMenuR = EndMenu; missed.RestartR = EndRestart;
			// Five crosses at y 0.55, just under the top edge of 0.625, with z from -0.5 down in
			// steps of 0.1; i = 4 gives -0.5 - 0.4 = -0.9.
			var crosses = new GameObject[5];
			for (int i = 0; i < 5; i++) {
				crosses[i] = Obj("cross" + i, 0, 0.55f, -0.5f - 0.1f * i);
				crosses[i].AddComponent<Renderer>();
			}
			missed.cross = crosses[0]; missed.cross1 = crosses[1]; missed.cross2 = crosses[2];
			missed.cross3 = crosses[3]; missed.cross4 = crosses[4];
		} else {
			floor.AddComponent<missed>();
		}
	}

	static GameObject Obj(string name, float x, float y, float z)
	{
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static GameObject Fruit(string name, string tag, float mass)
	{
		var fruit = Engine.Prefab(name);
		fruit.tag = tag;
		fruit.AddComponent<Rigidbody>().mass = mass;
		fruit.AddComponent<Collider>().radius = 0.2f;
		fruit.AddComponent<destroyTimed>();
		return fruit;
	}

	/// <summary>Gives every GUIStyle and Texture2D field a blank one named after the field.</summary>
	static T Styled<T>(T script) where T : Component
	{
		// Only public instance fields of type T whose type is exactly GUIStyle or Texture2D are
		// filled, and any value already there is replaced.
		foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (f.FieldType == typeof(GUIStyle))
				f.SetValue(script, new GUIStyle { name = f.Name });
			else if (f.FieldType == typeof(Texture2D))
				f.SetValue(script, new Texture2D { name = f.Name });
		return script;
	}
}
