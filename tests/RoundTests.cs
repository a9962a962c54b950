/*
 * Plays each round to its end: the Fruit round's master object after its time, ten pumpkin hits in
 * Fruit mode, six in Survival, the clock in Timer mode and five missed balls in Survival. Each end
 * stops time and draws buttons, which the tests click through the rect fields the scripts keep.
 * Completion is read from the static LevelCompleteGui.isComplete and the SavedLevel PlayerPrefs
 * key.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>How the Survival and Fruit rounds end, and level complete.</summary>
public class RoundTests
{
	static masterObject Master { get { return GameObject.Find("ui").GetComponent<masterObject>(); } }

	[Fact]
	public void MasterObjectsOwnButtonsAfterItsTimeGoToTheMenuOrRestart()
	{
		Play.Level("Fruit_mode");
		// The master object's buttons are absent at 24 s and present by 25.1 s.
		Engine.Run(24);
		Assert.False(Play.Shows("backS"));
		Engine.Run(1.1f);
		Play.Click(Master.RestartR);
		// The first load comes from Play.Level and the second from the restart button.
		Assert.Equal(2, Play.Logged("Loaded level Fruit_mode"));
		Engine.Run(25.1f);
		Play.Click(Master.MainMenuR);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	/// <summary>
	/// Stops the spawners so only placed pumpkins are hit, and runs one more frame so the
	/// end-of-round buttons are drawn.
	/// </summary>
	static void HitPumpkins(int count)
	{
		Play.StopSpawning();
		for (int i = 0; i < count; i++)
			Play.Hit("pump");
		Engine.Frame();
	}

	[Fact]
	public void TenPumpkinHitsEndTheFruitRoundCompleteTheLevelAndTheButtonsWork()
	{
		Play.Level("Fruit_mode");
		int before = Engine.Log.Count;
		// Ten pumpkins end the Fruit round, complete the level and save level 2.
		HitPumpkins(10);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains(Engine.Drawn, d => d.text == "Hit: 10");
		Assert.True(LevelCompleteGui.isComplete);
		Assert.Equal(2, PlayerPrefs.GetInt("SavedLevel"));
		Assert.Equal(1, Play.Logged("Ad shown: default", before));
		Play.Click(GameObject.Find("pump").GetComponent<particular_fruit>().RestartR);
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.Contains(Engine.Drawn, d => d.text == "Hit: 0");

		// Each later round also needs ten new hits before its mode or main menu buttons can be
		// clicked.
		HitPumpkins(10);
		Play.Click(GameObject.Find("pump").GetComponent<particular_fruit>().modeR);
		Assert.Equal("mode1", Application.loadedLevelName);
		Engine.Frame();
		Play.Press("FruitS");
		Engine.Frame();
		HitPumpkins(10);
		Play.Click(GameObject.Find("pump").GetComponent<particular_fruit>().MainMenuR);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	static LevelCompleteGui Complete { get { return GameObject.Find("ui").GetComponent<LevelCompleteGui>(); } }

	[Fact]
	public void SixPumpkinsInSurvivalAndTheClockInTimerModeCompleteLevelsAndTheSavedLevelNeverGoesDown()
	{
		Play.Level("Survival_mode");
		int before = Engine.Log.Count;
		// Five Survival pumpkins are not enough; the sixth completes the level and saves level 1.
		HitPumpkins(5);
		Assert.False(LevelCompleteGui.isComplete);
		HitPumpkins(1);
		Assert.True(LevelCompleteGui.isComplete);
		Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel"));
		Assert.Equal(1, Play.Logged("Ad shown: default", before));
		Play.Click(Complete.NextR);
		Assert.Equal("mode1", Application.loadedLevelName);

		Engine.Frame();
		Play.Press("TimerS");
		Engine.Run(61);
		Assert.True(LevelCompleteGui.isComplete);
		// Timer mode saves level 3 and draws its Next button once, not twice.
		Assert.Equal(3, PlayerPrefs.GetInt("SavedLevel"));
		Assert.Single(Engine.Drawn, d => d.style == "NextS");
		Play.Press("NextS");
		Engine.Frame();
		Play.Press("SurvivalS");
		Engine.Frame();
		// Completing Survival again would save 1, but the saved level stays 3.
		HitPumpkins(6);
		Assert.True(LevelCompleteGui.isComplete);
		Assert.Equal(3, PlayerPrefs.GetInt("SavedLevel"));
		Play.Click(Complete.RestartR);
		Engine.Frame();
		Assert.Equal("Survival_mode", Application.loadedLevelName);
		// Restart clears the static completion flag.
		Assert.False(LevelCompleteGui.isComplete);
	}

	/// <summary>
	/// The red channel of the material on cross0 to cross4.
	/// </summary>
	static float Red(int cross) { return GameObject.Find("cross" + cross).renderer.material.color.r; }

	/// <summary>Plays until the spawner's balls have fallen past five times.</summary>
	static void MissFiveBalls()
	{
		for (int missed = 1; missed <= 5; missed++) {
			// Runs up to 60 s of game time until the miss counter reaches this miss, then one more
			// frame to let the cross update.
			for (int i = 0; i < 60 / Engine.step && fruitmissed.counter_mode_01 < missed; i++)
				Engine.Frame();
			Engine.Frame();
			// A missed cross is set to 255 red while the next is still 1. After miss 2, cross1 is
			// 255 and cross2 is 1.
			Assert.Equal(255, Red(missed - 1));
			if (missed < 5)
				Assert.Equal(1, Red(missed));
		}
	}

	[Fact]
	public void FiveMissedBallsMarkTheCrossesAndEndTheSurvivalRound()
	{
		Play.Level("Survival_mode");
		MissFiveBalls();
		Assert.Equal(0, Time.timeScale);
		Assert.Contains(Engine.Drawn, d => d.text == "Fruit: 5");
		Assert.Contains(Engine.Drawn, d => d.text == "Score: 0");
		var end = GameObject.Find("missedZone").GetComponent<fruitmissed>();
		Play.Click(end.RestartR);
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		// Restart sets the first cross back to 1, and a second round of five misses ends the same
		// way.
		Assert.Equal(1, Red(0));
		MissFiveBalls();
		Play.Click(GameObject.Find("missedZone").GetComponent<fruitmissed>().MainMenuR);
		Assert.Equal("menu", Application.loadedLevelName);
	}
}
