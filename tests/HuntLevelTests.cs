/*
 * Covers the hunt levels: masterObject1 scoring and escapes, health and its bar, zombie and
 * building-zombie behaviour, the levelCompleteGui panel and the interstitial ad count. Master
 * loads a hunt level and builds a masterObject holding levelCompleteGui and masterObject1. It also
 * adds a "targ" health with a 200-wide bar, which zombies damage. Tests send DIE, IncScore,
 * escapeZombies or Apply_Damage, run frames, then check PlayerPrefs, Time.timeScale, the drawn
 * text and InterstitialClient.Shown. Shown is always compared with a value read before the action.
 */
using GoogleMobileAds.Common;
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
			// Each zombie dies on its second DIE. Fifteen deaths at 100 points give totalScore
			// 1500 and SavedLevel 1.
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
		// A 1.5-wide bar survives a frame with time running. One Apply_Damage takes 0.6 off,
		// leaving 0.9; that sets masterObject1.healthbar, sets timeScale to 0 and shows one
		// interstitial.
		player.healthBarR.width = 1.5f;
		Host.Frame();
		Assert.Equal(1, Time.timeScale);
		int shown = InterstitialClient.Shown;
		player.gameObject.SendMessage("Apply_Damage", null);
		Host.Frame();
		Assert.Equal(0.9f, player.healthBarR.width, 3);
		Assert.True(masterObject1.healthbar);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(shown + 1, InterstitialClient.Shown);
	}

	[Fact]
	public void AdjustCurrentHealthKeepsHealthInRangeAndSizesTheBar()
	{
		health player = Scene.Add<health>("targ");
		// The bar length here is 200 * health / 100: health 50 gives 100. Taking 80 from 50 clamps
		// health at 0, and adding 500 clamps it at 100, for a length of 200.
		player.AdjustCurrentHealth(-50);
		Assert.Equal(100, player.HealthBarLength);
		player.AdjustCurrentHealth(-80);
		Assert.Equal(0, player.CurHealth);
		player.AdjustCurrentHealth(500);
		Assert.Equal(100, player.CurHealth);
		Assert.Equal(200, player.HealthBarLength);
	}

	static void Send(GameObject target, string message, int times)
	{
		for (int i = 0; i < times; i++)
			target.SendMessage(message, null);
	}

	[Fact]
	public void HuntScorePastTheTargetDoesNotComplete()
	{
		// Ten IncScore messages on Level_04_hunt leave it incomplete and totalScore at 0.
		Send(Master("Level_04_hunt").gameObject, "IncScore", 10);
		Host.Frame();
		Assert.False(levelCompleteGui.isComplete);
		Assert.Equal(0, PlayerPrefs.GetInt("totalScore"));
	}

	[Fact]
	public void HuntFailsWhenTheTimerRunsOutOrFiveZombiesEscapeOnLevel04()
	{
		// Five escapes fail Level_04_hunt at once. On Level_01_hunt five escapes do not, and only
		// Host.Frame(30) runs out its timer.
		Send(Master("Level_04_hunt").gameObject, "escapeZombies", 5);
		Host.Frame();
		Assert.Contains("Escaped Zombies: 5", Host.Drawn);
		Assert.Contains("restart", Host.Drawn);
		Assert.Equal(0, Time.timeScale);
		Send(Master("Level_01_hunt").gameObject, "escapeZombies", 5);
		Host.Frame();
		Assert.DoesNotContain("restart", Host.Drawn);
		Assert.Equal(1, Time.timeScale);
		Host.Frame(30);
		Assert.Equal(0, Time.timeScale);
	}

	static levelCompleteGui CompleteHunt(string level, int saved)
	{
		Scene.Load(level, Scene.Hunt);
		PlayerPrefs.SetInt("SavedLevel", saved);
		levelCompleteGui panel = Scene.Add<levelCompleteGui>("panel");
		panel.NextR = new Rect(0, 0, 100, 50);
		Host.Frame();
		// The flag is raised only after the panel's first frame has run with it unset.
		levelCompleteGui.isComplete = true;
		Host.Frame();
		return panel;
	}

	[Fact]
	public void LevelCompleteGuiShowsAnAdFreezesRaisesSavedLevelAndGoesNext()
	{
		int shown = InterstitialClient.Shown;
		// Level_03_hunt with SavedLevel 0 shows an ad, sets timeScale to 0, saves 3 and draws four
		// items; NextR then loads Level_04_hunt.
		levelCompleteGui panel = CompleteHunt("Level_03_hunt", 0);
		Assert.True(InterstitialClient.Shown > shown);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(3, PlayerPrefs.GetInt("SavedLevel"));
		Assert.Equal(4, Host.Drawn.Count);
		Scene.Click(panel.NextR);
		Assert.Equal("Level_04_hunt", Application.loadedLevelName);
	}

	[Fact]
	public void LevelCompleteGuiNeverLowersSavedLevelAndEndsAtLevel05Hunt()
	{
		CompleteHunt("Level_02_hunt", 4);
		Assert.Equal(4, PlayerPrefs.GetInt("SavedLevel"));
		// Level_02_hunt leaves SavedLevel at 4. Level_05_hunt raises it to 5 and draws three
		// items, one fewer than otherwise.
		CompleteHunt("Level_05_hunt", 4);
		Assert.Equal(5, PlayerPrefs.GetInt("SavedLevel"));
		Assert.Equal(3, Host.Drawn.Count);
	}

	[Fact]
	public void ZombieRunsUntilHitAndDiesAtTheSecondHitScoringOnce()
	{
		Master("Level_02_hunt");
		GameObject zombie = Scene.Zombie(new Vector3(0, 0, 40));
		// Gravity is turned off first so the test can see death turn it back on.
		zombie.rigidbody.useGravity = false;
		Host.Frame();
		Assert.Equal(2, zombie.GetComponent<zombieScript>().step);
		// The first DIE only wounds. The second kills: gravity comes on and death1 plays. Three
		// further hits add nothing, so the score stays at 100, and the body is removed only within
		// the 30 frames after that.
		Send(zombie, "DIE", 1);
		Scene.Frames(2);
		Assert.False(zombie.GetComponent<zombiedie>().dead);
		Send(zombie, "DIE", 1);
		Scene.Frames(2);
		Assert.True(zombie.rigidbody.useGravity);
		Assert.True(zombie.animation.IsPlaying("death1"));
		Send(zombie, "DIE", 3);
		Scene.Frames(80);
		Assert.Contains("Score: 100", Host.Drawn);
		Assert.True(zombie != null);
		Scene.Frames(30);
		Assert.True(zombie == null);
	}

	[Fact]
	public void ZombieWalksToTheTargetOnTheGroundAndAttacksEveryTwoSeconds()
	{
		Master("Level_02_hunt");
		health player = GameObject.Find("targ").GetComponent<health>();
		GameObject zombie = Scene.Zombie(new Vector3(0, 1, 6));
		// Starting 6 units out at y = 1, the zombie walks for 5 frames of 0.1, then attacks by
		// frame 30 while staying at y = 1.
		Scene.Frames(5, 0.1f);
		Assert.True(zombie.animation.IsPlaying("walk"));
		Scene.Frames(25, 0.1f);
		Assert.True(zombie.animation.IsPlaying("Attack1"));
		Assert.Equal(1, zombie.transform.position.y);
		// Reaching the target does no damage yet. 20 more frames of 0.1 bring the first 0.6 hit;
		// after death, 19 more frames do no damage.
		Assert.Equal(200, player.healthBarR.width);
		Scene.Frames(20, 0.1f);
		Assert.Equal(199.4f, player.healthBarR.width, 3);
		Send(zombie, "DIE", 2);
		Scene.Frames(19, 0.1f);
		Assert.Equal(199.4f, player.healthBarR.width, 3);
	}

	static zombieBulding BuildingZombie()
	{
		Master("Level_04_hunt");
		GameObject zombie = new GameObject("zombie");
		zombie.AddComponent<Animation>();
		zombie.AddComponent<Rigidbody>();
		zombieBulding walker = zombie.AddComponent<zombieBulding>();
		// Zom points both scripts at their own object. target2 and target3 share (0, 0, 3), just
		// past target1 at (0, 0, 2).
		walker.Zom = zombie;
		zombie.AddComponent<zombiedie>().Zom = zombie;
		walker.target1 = new GameObject("target1").transform;
		walker.target1.position = new Vector3(0, 0, 2);
		walker.target2 = new GameObject("target2").transform;
		walker.target2.position = new Vector3(0, 0, 3);
		walker.target3 = walker.target2;
		return walker;
	}

	[Fact]
	public void BuildingZombieWalksCrawlsThenEscapesOnce()
	{
		zombieBulding walker = BuildingZombie();
		GameObject zombie = walker.gameObject;
		Scene.Frames(5, 0.1f);
		// It walks toward target1 and then crawls toward the next target. Within 20 more frames it
		// is destroyed and counted as one escape.
		Assert.Equal(2, walker.step);
		Assert.True(zombie.animation.IsPlaying("walk"));
		Scene.Frames(5, 0.1f);
		Assert.True(zombie.animation.IsPlaying("crawl"));
		Scene.Frames(20, 0.1f);
		Assert.True(zombie == null);
		Assert.Contains("Escaped Zombies: 1", Host.Drawn);
	}

	[Fact]
	public void BuildingZombieShotDeadLiesStillAndNeverEscapes()
	{
		GameObject zombie = BuildingZombie().gameObject;
		Scene.Frames(5, 0.1f);
		// Two DIE messages kill it. From then on it stays still, plays death1 and is removed
		// later, scoring 100 with no escape counted.
		Send(zombie, "DIE", 2);
		Scene.Frames(2, 0.1f);
		Vector3 position = zombie.transform.position;
		Scene.Frames(5, 0.1f);
		Assert.Equal(position, zombie.transform.position);
		Assert.True(zombie.animation.IsPlaying("death1"));
		Scene.Frames(20, 0.1f);
		Assert.True(zombie == null);
		Assert.Contains("Escaped Zombies: 0", Host.Drawn);
		Assert.Contains("Score: 100", Host.Drawn);
	}

	[Fact]
	public void LoadInterstitialShowsOneAd()
	{
		int shown = InterstitialClient.Shown;
		// A single Load_Interstitial call raises the shown count by exactly one.
		AdmobAdds.Load_Interstitial();
		Assert.Equal(shown + 1, InterstitialClient.Shown);
	}
}
