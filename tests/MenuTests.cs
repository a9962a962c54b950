/*
 * Drives the main menu and its dialogs through the Play helpers: each test presses buttons by
 * their drawn style, then checks the engine's log, what the last frame drew, timeScale and the
 * loaded level. Play.Level itself asserts that the requested level ended up loaded.
 */
using UnityEngine;
using Xunit;

/// <summary>The main menu, the quit dialogs and the mode screen.</summary>
public class MenuTests
{
	[Fact]
	public void MainMenuStartsAdsOpensTheStoreMutesAndStartsANewGame()
	{
		Play.Level("menu");
		Assert.Equal(1, Play.Logged("Heyzap started"));
		Assert.Equal(1, Play.Logged("AdMob interstitial requested"));
		Assert.True(HZInterstitialAd.isAvailable("default"));

		Play.Press("Sound");
		// The Sound button opens the store page, and Sound1 is the button that mutes the menu's
		// AudioSource.
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en", Engine.Log);
		Play.Press("Sound1");
		Assert.True(GameObject.Find("menu").GetComponent<AudioSource>().mute);

		int before = Engine.Log.Count;
		Play.Press("NewGame");
		Assert.Equal(1, Play.Logged("Ad shown: default", before));
		Assert.Equal("mode1", Application.loadedLevelName);
	}

	[Fact]
	public void MenuQuitDialogStopsTimeShowsOneAdAndQuits()
	{
		Play.Level("menu");
		int before = Engine.Log.Count;
		Engine.Key(KeyCode.Escape);
		// Half a second of frames lets the quit dialog replace the menu buttons and stop time
		// before they are checked.
		Engine.Run(0.5f);
		Assert.False(Play.Shows("NewGame"));
		Assert.True(Play.Shows("yes"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Play.Logged("Ad shown: default", before));

		Play.Press("no");
		Engine.Frame();
		Assert.False(Play.Shows("yes"));
		Assert.True(Play.Shows("NewGame"));
		Assert.Equal(1, Time.timeScale);

		// Two more Escapes open the dialog and close it again, so afterwards it is hidden and time
		// runs.
		Engine.Key(KeyCode.Escape);
		Engine.Key(KeyCode.Escape);
		Assert.False(Play.Shows("yes"));
		Assert.Equal(1, Time.timeScale);
		Engine.Key(KeyCode.Escape);
		// A third opening adds no ad, so the count since before stays at one.
		Assert.Equal(1, Play.Logged("Ad shown: default", before));
		Play.Press("yes");
		Assert.True(Engine.Quitting);
	}

	[Fact]
	public void LevelQuitDialogStopsTimeAndQuits()
	{
		Play.Level("mode1");
		Engine.Key(KeyCode.Escape);
		Assert.True(Play.Shows("Quit1"));
		Assert.Equal(0, Time.timeScale);
		Play.Press("no");
		Engine.Frame();
		Assert.False(Play.Shows("Quit1"));
		Assert.Equal("mode1", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);

		Engine.Key(KeyCode.Escape);
		Play.Press("yes");
		Assert.True(Engine.Quitting);
	}

	[Fact]
	public void ModeScreenLoadsEachMode()
	{
		// Play.Level asserts the loaded level's name, so each pass checks that its mode button
		// leads to its own level.
		foreach (var mode in new[] { "Survival_mode", "Fruit_mode", "Timer_mode" })
			Play.Level(mode);
	}
}
