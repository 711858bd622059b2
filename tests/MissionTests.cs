/*
 * Exercises the mission panels LevelComplete, GameOver and PauseG, the main menu and quit prompts,
 * the music objects and tempScript. Each test adds them to a loaded scene, raises their static
 * flags, clicks their rects through Scene.Click, and checks the drawn text, the loaded level,
 * Time.timeScale, PlayerPrefs and the ad counters. GameOver.isOver, LevelComplete.isComplete and
 * InExitGameGUI.isQuit are static and read across panels: the pause button hides while any one of
 * them is set. Pause therefore clears all three before its first frame.
 */
using GoogleMobileAds.Common;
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
		// Completing scene "2" shows the next mission: the Mission03 image, "Next Mission: 03" and
		// the brief. Time stays frozen until MainMenuR loads MainMenu and sets timeScale back to
		// 1.
		Assert.Equal("Mission03", panel.MissImage.normal.background.name);
		Assert.Contains("Next Mission: 03", Host.Drawn);
		Assert.Contains(Host.Drawn, text => text.Contains("Great Work LT."));
		Assert.Equal(0, Time.timeScale);
		panel.MainMenuR = new Rect(0, 0, 100, 50);
		Scene.Click(panel.MainMenuR);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LevelCompleteAddsTheMissionsExperienceOnceAndSavesItsUnlocks()
	{
		Scene.Load("Scene 3 Defend", "MainMenu", "Scene 3 Defend", "MissionSelect");
		PlayerPrefs.SetInt("TotalExperience", 1200);
		LevelComplete panel = Scene.Add<LevelComplete>("LevelComplete");
		panel.NextR = new Rect(0, 0, 100, 50);
		Host.Frame();
		int shown = InterstitialClient.Shown;
		LevelComplete.isComplete = true;
		// Over three frames the experience is added once (1200 + 700 = 1900), one interstitial is
		// shown, and Level6Com, Level12 and Level13 are saved as 1.
		Scene.Frames(3);
		Assert.Equal(1900, PlayerPrefs.GetInt("TotalExperience"));
		Assert.Equal(shown + 1, InterstitialClient.Shown);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { PlayerPrefs.GetInt("Level6Com"), PlayerPrefs.GetInt("Level12"), PlayerPrefs.GetInt("Level13") });
		Assert.Contains("Total Experience:  1900", Host.Drawn);
		Assert.Equal(0, Time.timeScale);
		Scene.Click(panel.NextR);
		Assert.Equal("MissionSelect", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void MainMenuButtonsWorkAndHideBehindTheQuitPrompt()
	{
		Scene.Load("MainMenu", "MainMenu", "main");
		guiScript menu = Scene.Add<guiScript>("menu");
		menu.backgrnd = new Texture2D { name = "background" };
		menu.SoundR = new Rect(0, 0, 100, 50);
		menu.QuitR = new Rect(0, 100, 100, 50);
		menu.NewGameR = new Rect(0, 200, 100, 50);
		// While isQuit is set, the menu draws nothing.
		InExitGameGUI.isQuit = true;
		Host.Frame();
		Assert.Empty(Host.Drawn);
		InExitGameGUI.isQuit = false;
		// The sound button opens one URL. Drawn: the background plus three items with empty names.
		Scene.Click(menu.SoundR);
		Assert.Equal(new[] { "background", "", "", "" }, Host.Drawn);
		Assert.Single(Host.Urls);
		Scene.Click(menu.QuitR);
		Assert.True(Host.Quit);
		Scene.Click(menu.NewGameR);
		Assert.Equal("main", Application.loadedLevelName);
	}

	[Fact]
	public void ExitGameGUIFreezesTimeAndAnswersItsButtonsAndEscape()
	{
		Scene.Load("Exit", "Exit", "MainMenu");
		ExitGameGUI prompt = Scene.Add<ExitGameGUI>("prompt");
		prompt.yesR = new Rect(0, 0, 100, 50);
		prompt.noR = new Rect(0, 100, 100, 50);
		bool quit = InExitGameGUI.isQuit;
		// Escape flips isQuit, whatever its value was.
		Host.KeyDown(KeyCode.Escape);
		Host.Frame();
		Assert.Equal(!quit, InExitGameGUI.isQuit);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Do you really want to Quit the game?", Host.Drawn);
		Scene.Click(prompt.yesR);
		Assert.True(Host.Quit);
		// No loads MainMenu and restores timeScale to 1.
		Scene.Click(prompt.noR);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void InExitGameGUIPausesWhileAskingAndResumesOnNo()
	{
		Scene.Load("1");
		InExitGameGUI prompt = Scene.Add<InExitGameGUI>("prompt");
		prompt.yesR = new Rect(0, 0, 100, 50);
		prompt.noR = new Rect(0, 100, 100, 50);
		prompt.Game01R = new Rect(0, 200, 100, 50);
		Host.Frame();
		Assert.Empty(Host.Drawn);
		InExitGameGUI.isQuit = true;
		// With isQuit set, Game01R opens a URL and the prompt freezes time. No clears isQuit, and
		// the next frame restores timeScale to 1.
		Scene.Click(prompt.Game01R);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Do you really want to Quit the game?", Host.Drawn);
		Assert.Contains(Host.Urls, url => url.Contains("details?id="));
		Scene.Click(prompt.yesR);
		Assert.True(Host.Quit);
		Scene.Click(prompt.noR);
		Assert.False(InExitGameGUI.isQuit);
		Host.Frame();
		Assert.Equal(1, Time.timeScale);
	}

	static PauseG Pause()
	{
		Scene.Load("3", "MainMenu", "1", "2", "3");
		GameOver.isOver = LevelComplete.isComplete = InExitGameGUI.isQuit = false;
		// CF-FPP is the object that pausing hides and resuming brings back.
		new GameObject("CF-FPP");
		PauseG pause = Scene.Add<PauseG>("pause");
		pause.pause_btnR = new Rect(0, 0, 100, 50);
		pause.resumeR = new Rect(0, 100, 100, 50);
		Host.Frame();
		return pause;
	}

	[Fact]
	public void PauseShowsAnAdAndTheBriefAndResumes()
	{
		PauseG pause = Pause();
		// The counter is read after this call; across the two pause clicks below it rises by one
		// in all.
		StartApp.StartAppWrapper.showAd();
		int shown = StartApp.StartAppWrapper.Shown;
		Scene.Click(pause.pause_btnR);
		Host.Frame();
		// While paused, CF-FPP cannot be found by name, time is frozen and the mission 03
		// objective is drawn.
		Assert.True(GameObject.Find("CF-FPP") == null);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains(Host.Drawn, text => text.StartsWith("Mission: 03 Objective"));
		Scene.Click(pause.resumeR);
		Assert.True(GameObject.Find("CF-FPP") != null);
		Assert.Equal(1, Time.timeScale);
		Assert.False(PauseG.isPaused);
		Scene.Click(pause.pause_btnR);
		Assert.Equal(shown + 1, StartApp.StartAppWrapper.Shown);
	}

	[Fact]
	public void PauseButtonHidesDuringGameOverMissionCompleteAndTheQuitPrompt()
	{
		Pause();
		// With no flag set, only the pause button is drawn.
		Assert.Single(Host.Drawn);
		GameOver.isOver = true;
		Host.Frame();
		Assert.Empty(Host.Drawn);
		GameOver.isOver = false;
		LevelComplete.isComplete = true;
		Host.Frame();
		Assert.Empty(Host.Drawn);
		LevelComplete.isComplete = false;
		InExitGameGUI.isQuit = true;
		Host.Frame();
		Assert.Empty(Host.Drawn);
	}

	static GameOver Over()
	{
		GameOver panel = Scene.Add<GameOver>("GameOver");
		panel.restartR = new Rect(0, 0, 100, 50);
		panel.MainMenuR = new Rect(0, 100, 100, 50);
		// One frame runs with isOver unset; then isOver is raised and three more frames run.
		Host.Frame();
		GameOver.isOver = true;
		Scene.Frames(3);
		return panel;
	}

	[Fact]
	public void GameOverShowsOneAdPerSceneLoadAndRestartsOrExits()
	{
		Scene.Load("2", "MainMenu", "1", "2");
		int shown = InterstitialClient.Shown;
		GameOver panel = Over();
		// One interstitial per scene load: the first Over adds one, and after restart reloads "2"
		// the second Over adds another.
		Assert.Equal(shown + 1, InterstitialClient.Shown);
		Assert.Contains("Game Over", Host.Drawn);
		Assert.Equal(0, Time.timeScale);
		Scene.Click(panel.restartR);
		Assert.Equal("2", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Scene.Click(Over().MainMenuR);
		Assert.Equal(shown + 2, InterstitialClient.Shown);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void MusicManagerSwapsTheClipWhenMusicIsSaved()
	{
		Scene.Load("MainMenu");
		AudioSource music = Scene.Add<AudioSource>("GameMusic");
		MusicManager manager = Scene.Add<MusicManager>("manager");
		manager.sound = new AudioClip();
		// With no Music saved the clip stays null. With Music 1, a new copy of the manager sets
		// GameMusic's clip to sound.
		Assert.Null(music.clip);
		PlayerPrefs.SetInt("Music", 1);
		Object.Instantiate(manager.gameObject, Vector3.zero, Quaternion.identity);
		Assert.Same(manager.sound, music.clip);
	}

	[Fact]
	public void MusicObjectSurvivesLevelLoadsAndItsSecondCopyGoes()
	{
		Scene.Load("MainMenu", "MainMenu", "1");
		MyUnitySingleton first = Scene.Add<AudioSource>("GameMusic").gameObject.AddComponent<MyUnitySingleton>();
		// The first instance survives LoadLevel and keeps playing. A second one in the new scene
		// is destroyed, and Instance stays the first.
		Application.LoadLevel("1");
		Host.Frame();
		Assert.True(first != null);
		Assert.True(first.audio.isPlaying);
		MyUnitySingleton second = Scene.Add<AudioSource>("GameMusic").gameObject.AddComponent<MyUnitySingleton>();
		Host.Frame();
		Assert.True(second == null);
		Assert.Same(first, MyUnitySingleton.Instance);
	}

	[Fact]
	public void TempScriptLoadsBuildIndexOne()
	{
		Scene.Load("0", "0", "Level 2");
		tempScript temp = Scene.Add<tempScript>("temp");
		temp.tempR = new Rect(0, 0, 100, 50);
		Host.Frame();
		Scene.Click(temp.tempR);
		// Clicking tempR loads build index 1.
		Assert.Equal(1, Application.loadedLevel);
	}
}
