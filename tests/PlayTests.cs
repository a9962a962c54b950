/*
 * Plays the three modes end to end: throwing stars by click or touch, the spawners' launch timing,
 * scoring and effects on hits, the timer round and the pause panel. Tests that aim at a known
 * target first call Play.StopSpawning and then place or hit a level prefab. Results are read from
 * object counts, the engine's log, what the last frame drew, timeScale and the loaded level name.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Throwing, launching, hits, the timer round and pause.</summary>
public class PlayTests
{
	/// <summary>
	/// Looked up on each use, because every level load makes a new hand object.
	/// </summary>
	static charactershuri Thrower { get { return GameObject.Find("hand").GetComponent<charactershuri>(); } }

	[Fact]
	public void AClickOnAFruitThrowsOneStarFromPointThatHitsIt()
	{
		Play.Level("Survival_mode");
		// Picks a thrown non-bomb above y 0 whose upward speed has dropped below 1, so it is near
		// the top of its arc when clicked.
		var fruit = Play.WaitFor(g => g.tag != "bomb" && g.transform.position.y > 0 && g.GetComponent<Rigidbody>().velocity.y < 1);
		Play.Click(fruit);
		var point = GameObject.Find("Point").transform.position;
		Assert.Equal(1, Play.Count("shuri(Clone)"));
		Assert.Equal(point, GameObject.Find("shuri(Clone)").transform.position);
		Assert.True(Thrower.hitted);
		// While hitted is still set, a second click on the fruit throws no second star.
		Play.Click(fruit);
		Assert.Equal(1, Play.Count("shuri(Clone)"));

		// The Control object is gone 0.1 s after the throw and back by 0.4 s. By then the star has
		// been removed, the hit is logged as collide and hitted is cleared.
		Engine.Run(0.1f);
		Assert.False(GameObject.Find("Control"));
		Engine.Run(0.3f);
		Assert.True(GameObject.Find("Control"));
		Assert.Equal(0, Play.Count("shuri(Clone)"));
		Assert.Contains("collide", Engine.Log);
		Assert.False(Thrower.hitted);
	}

	[Fact]
	public void TheAlternateThrowerFliesItsStarAllTheWayToTheTarget()
	{
		Play.Scene();
		var cam = new GameObject("Camera");
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>().orthographicSize = 10;
		var target = new GameObject("target");
		target.transform.position = new Vector3(0, 8, 0);
		target.AddComponent<Collider>();
		var thrower = new GameObject("thrower").AddComponent<shurikanmoving>();
		thrower.shuri = Engine.Prefab("star");
		Engine.Frame();
		// With orthographicSize 10 a pixel is 20/800 = 0.025 world units, so the target at y 8
		// lies 320 pixels above the middle, at 720. Play.Click flips that to 80 from the top.
		Play.Click(target);
		Assert.Equal(1, Play.Count("star(Clone)"));
		Engine.Run(0.1f);
		Assert.True((thrower.shurikan.transform.position - thrower.target).magnitude < 0.1f);
	}

	[Fact]
	public void ATouchActsAsAClickAndIsSentToWhatItTouches()
	{
		Play.Level("Fruit_mode");
		Play.StopSpawning();
		var fruit = Play.Place("ball");
		var s = Camera.main.WorldToScreenPoint(fruit.transform.position);
		// The touch is also sent as OnMouseDown to the apple it touches, which has no receiver for
		// it. The logged error is expected, and a star is still thrown.
		Engine.Touch(s.x, Screen.height - s.y);
		Assert.Contains("Error: SendMessage OnMouseDown has no receiver on apple(Clone)", Engine.Log);
		Assert.Equal(1, Play.Count("shuri(Clone)"));
	}

	[Fact]
	public void FruitIsLaunchedFromTheSpawnPointsOnTimeAndABombEveryThreeSeconds()
	{
		Play.Level("Fruit_mode");
		var spawnPoints = GameObject.Find("spawner").GetComponent<fruitmoving>().spawnPoints;
		var launches = Play.Launches(70);
		var bombs = launches.Where(l => l.tag == "bomb").Select(l => l.time).ToList();
		var fruit = launches.Where(l => l.tag != "bomb").ToList();

		foreach (var l in fruit) {
			// Every fruit starts on one of the spawner's points, rises faster than 4 and spins.
			Assert.Contains(spawnPoints, p => (p.transform.position - l.position).magnitude < 0.01f);
			Assert.True(l.velocity.y > 4);
			Assert.True(l.spin.magnitude > 0);
		}
		// Before 50 s fruit comes every 2.79 to 3.5 s, and after 51 s every 1.49 to 2.2 s. Gaps
		// that straddle the change are not checked.
		for (int i = 1; i < fruit.Count; i++) {
			float gap = fruit[i].time - fruit[i - 1].time;
			if (fruit[i].time < 50)
				Assert.InRange(gap, 2.79f, 3.5f);
			if (fruit[i - 1].time > 51)
				Assert.InRange(gap, 1.49f, 2.2f);
		}
		for (int i = 1; i < bombs.Count; i++)
			Assert.InRange(bombs[i] - bombs[i - 1], 2.99f, 3.05f);
	}

	[Fact]
	public void AfterABananaTheNextFruitWaitsTheEarlyInterval()
	{
		// Which fruit comes is random, so this plays up to 20 rounds until a banana and a fruit
		// after it appear. The 47 s stays before the interval speeds up.
		for (int round = 0; round < 20; round++) {
			Play.Level("Fruit_mode");
			var fruit = Play.Launches(47).Where(l => l.tag != "bomb").ToList();
			int banana = fruit.FindIndex(l => l.name == "banana(Clone)");
			if (banana >= 0 && banana + 1 < fruit.Count) {
				Assert.InRange(fruit[banana + 1].time - fruit[banana].time, 2.79f, 3.5f);
				return;
			}
		}
		Assert.Fail("no banana came");
	}

	[Fact]
	public void HitsScoreSoundAndLeaveParticles()
	{
		Play.Level("Timer_mode");
		Play.StopSpawning();
		var score = GameObject.Find("timer").GetComponent<timer>();
		// Scores by fruit: a ball adds 1, a banana 5 (1 to 6) and a peach 10 (6 to 16).
		Play.Hit("ball");
		Assert.Equal(1, score.score);
		Assert.Equal(1, Play.Logged("Sound fruit"));
		Assert.Equal(1, Play.Count("game(Clone)"));
		Assert.Equal(0, Play.Count("shuri(Clone)"));
		Assert.False(Thrower.hitted);
		Play.Hit("bananaClone");
		Assert.Equal(6, score.score);
		Play.Hit("PeachClone");
		Assert.Equal(16, score.score);
		Assert.True(Play.Shows("font"));
		Assert.Contains(Engine.Drawn, d => d.text == "Score: 16");
	}

	[Fact]
	public void APumpkinHitRaisesPumpAndABombExplodes()
	{
		Play.Level("Fruit_mode");
		Play.StopSpawning();
		Play.Hit("pump");
		Assert.Equal(1, particular_fruit.counter_mode_02);

		Play.Hit("bomb");
		var explosion = GameObject.Find("explosion(Clone)");
		// After the bomb hit logs paused, no fruit sound follows.
		Assert.Equal(0, Play.Logged("Sound fruit", Engine.Log.IndexOf("paused")));
		Assert.True(explosion.GetComponent<Light>().intensity < 4);
		Engine.Run(2);
		Assert.False(explosion);
		Assert.False(Thrower.hitted);
	}

	[Fact]
	public void AStarThatHitsNothingGoesAfterThreeSeconds()
	{
		Play.Level("Survival_mode");
		Play.StopSpawning();
		var fruit = Play.Place("ball");
		Play.Click(fruit);
		UnityEngine.Object.Destroy(fruit);
		// The star lasts three seconds: it is there at 2.9 s and gone at 3.1 s.
		Engine.Run(2.9f);
		Assert.Equal(1, Play.Count("shuri(Clone)"));
		Engine.Run(0.2f);
		Assert.Equal(0, Play.Count("shuri(Clone)"));
		Assert.False(Thrower.hitted);
	}

	[Fact]
	public void TimerRoundCountsDownThenStopsWithOneAdAndItsButtons()
	{
		Play.Level("Timer_mode");
		// The clock starts at 60, shows 50 after 10 s, and 61 s in total ends the round with time
		// stopped and one ad.
		Engine.Run(10);
		Assert.Contains(Engine.Drawn, d => d.text == "Timer: 50");
		Assert.Contains(Engine.Drawn, d => d.text == "Score: 0");
		int before = Engine.Log.Count;
		Engine.Run(51);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Play.Logged("Ad shown: default", before));
		Play.Press("NextS");
		Assert.Equal("mode1", Application.loadedLevelName);

		Play.Level("Timer_mode");
		// Restart reloads Timer_mode with the clock back at 60 and time running.
		Engine.Run(61);
		Play.Press("RestartS");
		Engine.Frame();
		Assert.Equal("Timer_mode", Application.loadedLevelName);
		Assert.Contains(Engine.Drawn, d => d.text == "Timer: 60");
		Assert.Equal(1, Time.timeScale);
		Engine.Run(61);
		Play.Press("MainMenuS");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void PauseStopsTimeWithOneAdAndResumesRestartsOrLeaves()
	{
		Play.Level("Survival_mode");
		int before = Engine.Log.Count;
		// Pressing pause stops time at once, and the panel is drawn from the next frame.
		Play.Press("pauseBtnS");
		Assert.Equal(0, Time.timeScale);
		Engine.Frame();
		Assert.True(Play.Shows("panelS"));
		Play.Press("resumeS");
		Assert.Equal(1, Time.timeScale);
		Engine.Frame();
		Play.Press("pauseBtnS");
		// A second pause shows no further ad, so one is counted since before.
		Assert.Equal(1, Play.Logged("Ad shown: default", before));
		Engine.Frame();
		Play.Press("restartS");
		Assert.Equal("Survival_mode", Application.loadedLevelName);
		// Restart reloads the same level rather than only resuming it.
		Assert.Contains("Loaded level Survival_mode", Engine.Log.Skip(before));
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		Play.Press("pauseBtnS");
		Engine.Frame();
		Play.Press("menuS");
		Assert.Equal("menu", Application.loadedLevelName);
	}
}
