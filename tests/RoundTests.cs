using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 7, 8 and 11: how the Survival and Fruit rounds end, and level complete.</summary>
public class RoundTests
{
	static masterObject Master { get { return GameObject.Find("ui").GetComponent<masterObject>(); } }

	[Fact]
	public void MasterObjectsOwnButtonsAfterItsTimeGoToTheMenuOrRestart()
	{
		Play.Level("Fruit_mode");
		Engine.Run(24);
		Assert.False(Play.Shows("backS"));
		Engine.Run(1.1f);
		Play.Click(Master.RestartR);
		Assert.Equal(2, Play.Logged("Loaded level Fruit_mode"));
		Engine.Run(25.1f);
		Play.Click(Master.MainMenuR);
		Assert.Equal("menu", Application.loadedLevelName);
	}
}
