/*
 * Exercises the ball-level menu scripts, the ball and its pickups, the follow camera,
 * levelCompleteGUI and the hunt-level masterObject. Each test builds GameObjects in a scene set up
 * through Scene, runs frames through Host, and checks PlayerPrefs, the loaded level name,
 * Time.timeScale and the list of drawn GUI strings. Map and BallMap lay out level buttons with
 * their locked covers in a fixed slot order. HuntMap, Complete and Gm build a fixture and run its
 * first frame. Some state is static and outlives a test, such as masterObject.currentScore and
 * levelCompleteGUI.isComplete, so Pickup and Gm reset it before use.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// 001_part: the level maps, the ball and its pickups, the camera, the level-complete panel and HUD.
/// </summary>
public class BallLevelTests
{
	// A map with its main camera 10 units in front of the buttons, which stand 3 units apart on x.
	static GameObject[] Map(int levels, string format)
	{
		// Tagged MainCamera so Camera.main returns it; at z = -10 it sits 10 units behind the
		// buttons on z = 0.
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		// Slots alternate per level: 2n holds the unlocked button, named from format and given a
		// Collider, and 2n + 1 holds the locked cover. Level 3 is therefore slots 4 and 5.
		GameObject[] objects = new GameObject[levels * 2];
		for (int i = 0; i < levels; i++)
		{
			// format gets the 1-based level, so "Level0{0}_Button" yields Level01_Button for i =
			// 0.
			objects[i * 2] = new GameObject(string.Format(format, i + 1));
			objects[i * 2].transform.position = new Vector3(i * 3, 0, 0);
			objects[i * 2].AddComponent<Collider>();
			objects[i * 2 + 1] = new GameObject("locked");
		}
		return objects;
	}

	static GameObject[] BallMap()
	{
		GameObject[] map = Map(4, "Level0{0}_Button");
		MenuLevelLock menu = Scene.Add<MenuLevelLock>("menu");
		menu.level1Unlocked = map[0]; menu.level1Locked = map[1]; menu.level2Unlocked = map[2]; menu.level2Locked = map[3];
		menu.level3Unlocked = map[4]; menu.level3Locked = map[5]; menu.level4Unlocked = map[6]; menu.level4Locked = map[7];
		return map;
	}

	// Clicks the button of the given level (1 based), 3 units apart at 80 pixels a unit.
	static void ClickLevel(int level)
	{
		// Screen x is 640 + (level - 1) * 240, so level 1 is at 640 and level 3 at 1120, with y
		// fixed at 400. The frame after the click lets the menu react to it.
		Host.Click(new Vector2(640 + (level - 1) * 240, 400));
		Host.Frame();
	}

	[Fact]
	public void MenuLevelLockOpensLevelsUpToOnePastTheSavedOneAndLoadsAClickedLevel()
	{
		Scene.Load("Map", "Map", "level1", "level2", "level3");
		PlayerPrefs.SetInt("SavedLevel", 2);
		GameObject[] map = BallMap();
		Host.Frame();
		// SavedLevel 2 opens levels up to 2 + 1 = 3: level 3's button (slot 4) is active with an
		// active collider, and its cover (slot 5) is hidden.
		Assert.True(map[4].activeSelf && map[4].collider.active);
		Assert.False(map[5].activeSelf);
		ClickLevel(3);
		Assert.Equal("level3", Application.loadedLevelName);
		// Saved 4 keeps all four open, and the fourth button loads level4.
		Scene.Load("Map", "Map", "level4");
		PlayerPrefs.SetInt("SavedLevel", 4);
		map = BallMap();
		Host.Frame();
		// With SavedLevel 4 the level-4 cover, slot 7, is hidden as well.
		Assert.False(map[7].activeSelf);
		ClickLevel(4);
		Assert.Equal("level4", Application.loadedLevelName);
	}

	[Fact]
	public void MenuLevelLockKeepsLockedLevelsFromBeingClicked()
	{
		Scene.Load("Map", "Map", "level1", "level2");
		GameObject[] map = BallMap();
		Host.Frame();
		// The covers over levels 2 and 4 show and level 2's collider is off, so a click where
		// level 2 sits loads nothing.
		Assert.True(map[3].activeSelf && map[7].activeSelf);
		Assert.False(map[2].collider.active);
		ClickLevel(2);
		Assert.Equal("Map", Application.loadedLevelName);
		// Past 20 units from the camera a click does nothing either.
		GameObject.Find("Main Camera").transform.position = new Vector3(0, 0, -21);
		ClickLevel(1);
		Assert.Equal("Map", Application.loadedLevelName);
	}

	static MenuLevelLock1 HuntMap()
	{
		Scene.Load("Hunt map", "Hunt map", "Level_01_hunt", "Level_02_hunt", "Level_03_hunt", "Level_04_hunt", "Level_05_hunt", "Main_menu");
		// SavedLevel 4 opens all five hunt buttons, since one past the saved level is 5.
		PlayerPrefs.SetInt("SavedLevel", 4);
		GameObject[] map = Map(5, "Level0{0}_button");
		MenuLevelLock1 menu = Scene.Add<MenuLevelLock1>("menu");
		menu.level1Unlocked = map[0]; menu.level1Locked = map[1]; menu.level2Unlocked = map[2]; menu.level2Locked = map[3];
		menu.level3Unlocked = map[4]; menu.level3Locked = map[5]; menu.level4Unlocked = map[6]; menu.level4Locked = map[7];
		menu.level5Unlocked = map[8]; menu.level5Locked = map[9];
		// A named texture, so the background shows up in Host.Drawn by name.
		menu.backgrnd = new Texture2D { name = "map background" };
		menu.Back2r = new Rect(0, 0, 100, 50);
		Host.Frame();
		return menu;
	}

	[Fact]
	public void MenuLevelLock1OpensFiveHuntLevelsAndGoesBack()
	{
		HuntMap();
		// Drawn order: the background texture, the "back" button, then an item with an empty name.
		Assert.Equal(new[] { "map background", "back", "" }, Host.Drawn);
		ClickLevel(5);
		Assert.Equal("Level_05_hunt", Application.loadedLevelName);
		// HuntMap reloads the scene and returns a new menu; clicking its Back2r loads Main_menu.
		Scene.Click(HuntMap().Back2r);
		Assert.Equal("Main_menu", Application.loadedLevelName);
	}

	[Fact]
	public void PauseJSShowsItsMenuButtonOnlyWhilePaused()
	{
		Scene.Load("level1", "level1", "demoPkg");
		MSPFps_JS fps = Scene.Add<MSPFps_JS>("Player");
		// The Gyro slot gets a plain Behaviour so the test can see it being switched off.
		fps.MSPControl.Gyro = fps.gameObject.AddComponent<Behaviour>();
		Scene.Add<PauseJS>("pause").Msp = fps;
		Host.Frame();
		Assert.DoesNotContain("Menu", Host.Drawn);
		fps.MSPControl.PauseStatus = true;
		// Once PauseStatus is set, a click at (640, 400) hits the drawn Menu button: the gyro
		// behaviour is disabled and demoPkg loads.
		Host.Click(new Vector2(640, 400));
		Host.Frame();
		Assert.Contains("Menu", Host.Drawn);
		Assert.False(fps.MSPControl.Gyro.enabled);
		Assert.Equal("demoPkg", Application.loadedLevelName);
	}

	[Fact]
	public void WinScriptSetsSavedLevel()
	{
		Scene.Load("level3");
		PlayerPrefs.SetInt("SavedLevel", 5);
		// levelToUnlockForTest replaces SavedLevel outright, even downward: 5 becomes 2.
		Scene.Add<WinScript>("win").levelToUnlockForTest = 2;
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("SavedLevel"));
	}

	[Fact]
	public void PickupsScoreForThePlayerOnly()
	{
		// The same steps run for each of the three pickup components.
		Pickup<ballControl>();
		Pickup<killingEffect>();
		Pickup<playerControl>();
	}

	static void Pickup<T>() where T : MonoBehaviour, new()
	{
		Scene.Load("level1");
		// currentScore is static, so it is cleared before each run.
		masterObject.currentScore = 0;
		GameObject ball = new GameObject("ball");
		ball.transform.position = new Vector3(2, 1, 0);
		// dynamic lets one body set burstEffect and ballValue on each of the three types; the
		// members are bound at run time.
		dynamic pickup = ball.AddComponent<T>();
		pickup.burstEffect = new GameObject("burst").transform;
		pickup.ballValue = 5;
		// A trigger from a collider not tagged Player neither scores nor removes the ball.
		ball.SendMessage("OnTriggerEnter", Scene.Add<Collider>("wall"));
		Host.Frame();
		Assert.Equal(0, masterObject.currentScore);
		Assert.True(ball != null);
		Collider player = Scene.Add<Collider>("player");
		player.tag = "Player";
		// From the Player-tagged collider the ball adds ballValue (0 + 5 = 5), destroys itself and
		// spawns a clone of burstEffect at its own position (2, 1, 0).
		ball.SendMessage("OnTriggerEnter", player);
		Host.Frame();
		Assert.Equal(5, masterObject.currentScore);
		Assert.True(ball == null);
		GameObject burst = GameObject.Find("burst(Clone)");
		Assert.Equal(new Vector3(2, 1, 0), burst.transform.position);
		// The burst clone still exists after the first Scene.Frames(2, 1) and is gone after the
		// second.
		Scene.Frames(2, 1);
		Assert.True(burst != null);
		Scene.Frames(2, 1);
		Assert.True(burst == null);
	}

	[Fact]
	public void BallFallTurnsBouncesAndScoresOnceAfterDying()
	{
		Scene.Load("Level_01");
		Scene.Add<masterObject>("_gm");
		ballFall ball = Scene.Add<ballFall>("ball");
		ball.gameObject.AddComponent<Rigidbody>();
		// With Move set and Horizontal held at 1, after 45 frames angular velocity z is -2 * 45 =
		// -90 and the ball rises at 8.
		ball.Move = true;
		Host.Axis("Horizontal", 1);
		Scene.Frames(45);
		Assert.Equal(-2 * 45, ball.rigidbody.angularVelocity.z, 2);
		Assert.Equal(8, ball.rigidbody.velocity.y);
		// Within 110 more frames the vertical velocity must reach -8 at least once, so the bounce
		// turns from up to down.
		bool down = false;
		for (int i = 0; i < 110; i++, Host.Frame())
			down |= ball.rigidbody.velocity.y == -8;
		Assert.True(down);
		// After DIE and three frames the _gm masterObject shows a score of 100.
		ball.gameObject.SendMessage("DIE", null);
		Scene.Frames(3);
		Assert.Equal(100, masterObject.currentScore);
	}

	[Fact]
	public void BallBouncesOnlyOnBallLevelsWhileMoving()
	{
		// On Level_06 a moving ball gets no vertical velocity, and on Level_05 a ball with Move
		// unset gets none either.
		Scene.Load("Level_06");
		ballFall ball = Scene.Add<ballFall>("ball");
		ball.gameObject.AddComponent<Rigidbody>();
		ball.Move = true;
		Host.Frame();
		Assert.Equal(0, ball.rigidbody.velocity.y);
		Scene.Load("Level_05");
		ball = Scene.Add<ballFall>("ball");
		ball.gameObject.AddComponent<Rigidbody>();
		Host.Frame();
		Assert.Equal(0, ball.rigidbody.velocity.y);
	}

	[Fact]
	public void CameraFollowsItsTargetAndLooksAtIt()
	{
		Scene.Load("Level_01");
		Transform ball = new GameObject("ball").transform;
		ball.position = new Vector3(1, 2, 3);
		cameraMovement follow = Scene.Add<cameraMovement>("camera");
		follow.target = ball;
		Host.Frame();
		// The camera sits at target + (0, 1.5, -10), so a target at (1, 2, 3) puts it at (1, 3.5,
		// -7).
		Assert.Equal(new Vector3(1, 3.5f, -7), follow.transform.position);
		// Looking from (1, 3.5, -7) to (1, 2, 3) gives the direction (0, -1.5, 10): x is 0 and y /
		// z is -1.5 / 10 = -0.15.
		Vector3 facing = follow.transform.rotation * Vector3.forward;
		Assert.Equal(0, facing.x, 4);
		Assert.Equal(-0.15f, facing.y / facing.z, 4);
	}

	[Fact]
	public void CubeAndCylinderTurnWithHorizontalInput()
	{
		Scene.Load("Level_01");
		Rigidbody cube = Scene.Add<Rigidbody>("cube");
		cube.gameObject.AddComponent<cubeMove>();
		Rigidbody cylinder = Scene.Add<Rigidbody>("cylinder");
		cylinder.gameObject.AddComponent<moveCyclinder>();
		// Horizontal -1 gives angular velocity z of 2 on both bodies, that is -2 times the axis.
		Host.Axis("Horizontal", -1);
		Host.Frame();
		Assert.Equal(2, cube.angularVelocity.z, 3);
		Assert.Equal(2, cylinder.angularVelocity.z, 3);
	}

	[Fact]
	public void DistanceRangeLogsWhatItsRayHits()
	{
		Scene.Load("Level_01");
		Scene.Add<Collider>("wall").transform.position = new Vector3(-5, 2, 0);
		Scene.Add<distanceRange>("range").transform.position = new Vector3(7, 2, 4);
		// Console.Out is redirected for one frame to capture the logged lines. It is restored in
		// finally so that a failing frame does not leave later output going into this log.
		StringWriter log = new StringWriter();
		TextWriter output = Console.Out;
		Console.SetOut(log);
		try
		{
			Host.Frame();
		}
		finally
		{
			Console.SetOut(output);
		}
		// The text is matched exactly as logged, with no space between "is" and the number.
		Assert.Contains("distance is4.5", log.ToString());
		Assert.Contains("Distance to other: wall", log.ToString());
	}

	static levelCompleteGUI Complete(string level, int saved)
	{
		Scene.Load(level, "Main_menu", "Level_01", "Level_02", "Level_03", "Level_04", "Level_05");
		PlayerPrefs.SetInt("SavedLevel", saved);
		levelCompleteGUI panel = Scene.Add<levelCompleteGUI>("panel");
		panel.Control = new GameObject("Control");
		panel.NextR = new Rect(0, 0, 100, 50);
		// The first frame runs the panel while isComplete is still false; the static flag is
		// raised only for the second frame.
		Host.Frame();
		levelCompleteGUI.isComplete = true;
		Host.Frame();
		return panel;
	}

	[Fact]
	public void LevelCompleteGUIFreezesTheLevelRaisesSavedLevelAndGoesNext()
	{
		// Completing Level_02 with SavedLevel 0 saves 2, sets timeScale to 0, deactivates Control
		// and draws four items; NextR then loads Level_03.
		levelCompleteGUI panel = Complete("Level_02", 0);
		Assert.Equal(0, Time.timeScale);
		Assert.False(panel.Control.activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("SavedLevel"));
		Assert.Equal(4, Host.Drawn.Count);
		Scene.Click(panel.NextR);
		Assert.Equal("Level_03", Application.loadedLevelName);
	}

	[Fact]
	public void LevelCompleteGUINeverLowersSavedLevelAndEndsAtLevel05()
	{
		// A lower level leaves SavedLevel at 4. Level_05 raises it to 5 and draws three items, one
		// fewer than Level_02.
		Complete("Level_02", 4);
		Assert.Equal(4, PlayerPrefs.GetInt("SavedLevel"));
		Complete("Level_05", 4);
		Assert.Equal(5, PlayerPrefs.GetInt("SavedLevel"));
		Assert.Equal(3, Host.Drawn.Count);
	}

	static masterObject Gm()
	{
		Scene.Load("Level_01_hunt", Scene.Hunt);
		// totalScore starts at 300. isComplete is cleared before the first frame so that a
		// completion from an earlier test does not carry over.
		PlayerPrefs.SetInt("totalScore", 300);
		masterObject master = Scene.Add<masterObject>("_gm");
		master.RestartR = new Rect(0, 0, 100, 50);
		levelCompleteGUI.isComplete = false;
		Host.Frame();
		return master;
	}

	[Fact]
	public void MasterObjectCompletesAHuntLevelOnceAtExactlyItsTarget()
	{
		// A kill in an earlier play of the level does not count in this one.
		Gm().gameObject.SendMessage("IncScore", null);
		// The fresh Gm reloads the level. Five IncScore messages then reach 500, and totalScore
		// becomes 300 + 500 = 800.
		masterObject master = Gm();
		for (int i = 0; i < 5; i++)
			master.gameObject.SendMessage("IncScore", null);
		Scene.Frames(3);
		Assert.True(levelCompleteGUI.isComplete);
		Assert.Equal(800, PlayerPrefs.GetInt("totalScore"));
		Assert.Equal(new[] { "Score: 500", "TotalScore: 800" }, Host.Drawn.GetRange(0, 2));
		Assert.Contains("Zombies: 5", Host.Drawn);
		Assert.Contains("Killed: 5", Host.Drawn);
	}

	[Fact]
	public void MasterObjectCompletesOnceWhenAPickupTakesTheScorePastTheTarget()
	{
		masterObject master = Gm();
		GameObject ball = new GameObject("ball");
		ball.AddComponent<ballControl>().burstEffect = new GameObject("burst").transform;
		Collider player = Scene.Add<Collider>("player");
		player.tag = "Player";
		// The pickup, with its default ballValue, adds 1 before the five kills, so the score
		// passes 500. totalScore still ends at 300 + 501 = 801, written once.
		ball.SendMessage("OnTriggerEnter", player);
		for (int i = 0; i < 5; i++)
			master.gameObject.SendMessage("IncScore", null);
		Scene.Frames(3);
		Assert.True(levelCompleteGUI.isComplete);
		Assert.Equal(801, PlayerPrefs.GetInt("totalScore"));
	}

	[Fact]
	public void MasterObjectShowsTheFailPanelOnceTheTimerRunsOut()
	{
		masterObject master = Gm();
		// Host.Frame(24) leaves the level running; one more Host.Frame(1) runs out the timer, sets
		// timeScale to 0 and draws the fail panel.
		Host.Frame(24);
		Assert.DoesNotContain("restart", Host.Drawn);
		Host.Frame(1);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("main menu", Host.Drawn);
		// RestartR reloads Level_01_hunt, and the old masterObject is destroyed with the scene.
		Scene.Click(master.RestartR);
		Assert.Equal("Level_01_hunt", Application.loadedLevelName);
		Assert.True(master == null);
	}
}
