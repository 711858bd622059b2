using UnityEngine;
using Xunit;

/// <summary>
/// The missions of 002_GoogleMobileAds: mission-complete, game-over and pause panels, menus, music.
/// </summary>
public class MissionTests
{
	[Fact]
	public void MissionTwoCompleteShowsTheNextMissionsImageAndBrief()
	{
		Scene.Load("2");
		LevelComplete panel = Scene.Add<LevelComplete>("LevelComplete");
		Host.Frame();
		LevelComplete.isComplete = true;
		Host.Frame();
		Assert.Equal("Mission03", panel.MissImage.normal.background.name);
		Assert.Contains("Next Mission: 03", Host.Drawn);
		Assert.Contains(Host.Drawn, text => text.Contains("Great Work LT."));
	}
}
