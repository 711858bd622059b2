using UnityEngine;
using Xunit;

/// <summary>
/// The hunt levels of 002_GoogleMobileAds: score, escapes, health and the level-complete panel.
/// </summary>
public class HuntLevelTests
{
	static masterObject1 Master(string level)
	{
		Scene.Load(level, Scene.Hunt);
		GameObject master = new GameObject("masterObject");
		master.AddComponent<levelCompleteGui>();
		Scene.Add<health>("targ").healthBarR = new Rect(0, 0, 200, 20);
		return master.AddComponent<masterObject1>();
	}

	[Fact]
	public void Level01HuntIsWonWhenFifteenZombiesDie()
	{
		Master("Level_01_hunt");
		GameObject[] zombies = new GameObject[15];
		for (int i = 0; i < zombies.Length; i++)
			zombies[i] = Scene.Zombie(new Vector3(i * 3, 0, 40));
		Host.Frame();
		foreach (GameObject zombie in zombies)
		{
			zombie.SendMessage("DIE", null);
			zombie.SendMessage("DIE", null);
		}
		Scene.Frames(4);
		Assert.True(levelCompleteGui.isComplete);
		Assert.Equal(1500, PlayerPrefs.GetInt("totalScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel"));
		Assert.Contains("Killed: 15", Host.Drawn);
	}

	[Fact]
	public void WornOutHealthBarShowsTheHealthLostPanel()
	{
		Master("Level_02_hunt");
		health player = GameObject.Find("targ").GetComponent<health>();
		player.healthBarR.width = 1.5f;
		Host.Frame();
		Assert.Equal(1, Time.timeScale);
		int shown = GoogleMobileAds.Common.InterstitialClient.Shown;
		player.gameObject.SendMessage("Apply_Damage", null);
		Host.Frame();
		Assert.Equal(0.9f, player.healthBarR.width, 3);
		Assert.True(masterObject1.healthbar);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(shown + 1, GoogleMobileAds.Common.InterstitialClient.Shown);
	}

	[Fact]
	public void AdjustCurrentHealthKeepsHealthInRangeAndSizesTheBar()
	{
		health player = Scene.Add<health>("targ");
		player.AdjustCurrentHealth(-50);
		Assert.Equal(100, player.HealthBarLength);
		player.AdjustCurrentHealth(-80);
		Assert.Equal(0, player.CurHealth);
		player.AdjustCurrentHealth(500);
		Assert.Equal(100, player.CurHealth);
		Assert.Equal(200, player.HealthBarLength);
	}
}
