/*
 * Shows a pause button during play and a pause menu once it is pressed, hiding both while
 * GameOver.isOver, LevelComplete.isComplete or InExitGameGUI.isQuit is set. Pressing the button
 * makes the StartApp ad calls, sets the static isPaused flag and freezes time. While paused, the
 * object found as "CF-FPP" is deactivated, and the menu offers resume, restart or main menu, plus
 * a brief for scenes named "1" to "5".
 */
using UnityEngine;

public class PauseG : MonoBehaviour {
	
	/// <summary>
	/// Static, so Start resets it on each scene load.
	/// </summary>
	public static bool isPaused = false;
	public GUIStyle guiBox;
	public Rect guiBoxR;
	public GUIStyle MissionDesc;
	public Rect MissionDescR;
	public GUIStyle pause_btn;
	public Rect pause_btnR;
	public GUIStyle resume;
	public Rect resumeR;
	public GUIStyle restart;
	public Rect restartR;
	public GUIStyle MainMenu;
	public Rect MainMenuR;
	GameObject control;
	
	//Briefs
	string M1Brief = "Difficulty: Easy\n\nAlright Lieutenant! This is the start of your Campaign. Your first mission's objective is to attack at the Enemy Basecamp at midnight. Mission will be completed once you take all the soldiers down.\n\nOver and Out\nCaptain.";
	string M2Brief = "Difficulty: Medium\n\nWell Done LT.! Good work out there. Everything is going according to the plan. Your Second mission's objective is to take down the enemy's soldiers to gain access inside the Basecamp.\n\nOver and Out\nCaptain.";	
	string M3Brief = "Difficulty: Hard\n\nGreat Work LT.! You've successfully gained access of the Basecamp. Your third mission's objective is to infiltrate the Basecamp. Just be careful. Enemy have there soldiers appointed on top of the Watch Towers.\n\nOver and Out\nCaptain.";	
	string M4Brief = "Difficulty: Extreme\n\nGet out of the base camp ASAP. Sending you the coordinates to the secret passage way out of the base camp. This is the most difficult mission of your Campaign. Take care kid.\n\nOver and Out\nCaptain.";	
	string M5Brief = "Difficulty: Hard\n\nGetting out of the Base camp was not an easy job but you were able to do it very well. We're gonna drop you off at the Enemy Aircrafts Carrier. Take down all the enemies. This is the last mission of your Campaign.\n\nOver and Out\nCaptain.";	
	
	//virtual resolution
	private float native_width =1280.0f;
	private float native_height =800.0f;
	
	// Use this for initialization
	void Start () {
	
	// GameObject.Find returns only active objects, so this lookup has to happen before the first
	// pause deactivates the object.
	control = GameObject.Find("CF-FPP");
	isPaused = false;
	
	}
	
	// OnGui
	void OnGUI()
	{
		GUI.depth = -1000;
			//new scaling based on dynamic native resolution
			float rx = Screen.width / native_width;
			float ry = Screen.height /native_height;
			GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1)); 
	// None of the pause UI draws while the game-over, completion or quit screen is up.
	if(!GameOver.isOver && !LevelComplete.isComplete && !InExitGameGUI.isQuit)
		{
		if(!isPaused)
		{
		if(GUI.Button(pause_btnR, string.Empty, pause_btn))
		{
			// The ad calls run once per press, before the paused state begins.
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
			isPaused = true;
			
			Time.timeScale = 0.0f;
		}
		}
		
		else
		{
			if(control.gameObject != null)
			{
			// Repeated on each paused pass; the object stays inactive until Resume.
			control.gameObject.SetActive(false);
			}
			
			Time.timeScale = 0.0f;
			GUI.Box (guiBoxR, "Paused", guiBox);
			if(GUI.Button(resumeR, "Resume Mission", resume))
			{
				if (!control.gameObject.activeInHierarchy)
				{
				control.SetActive(true);
				}
			
			// Resume is the only path here that clears isPaused; restart and exit leave that to
			// the next scene's Start.
			Time.timeScale = 1.0f;
			isPaused = false;
			}
			if(GUI.Button(restartR, "Start Again", restart))
			{
				Time.timeScale = 1.0f;
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(MainMenuR, "Exit", MainMenu))
			{
				Time.timeScale = 1.0f;
				Application.LoadLevel("MainMenu");
			}
			// Mission text is matched on scene names "1" to "5"; other scenes show the menu with
			// no brief.
			if(Application.loadedLevelName == "1")
			{
			GUI.Box (MissionDescR, "Mission: 01 Objective\n\n"+M1Brief, MissionDesc);
			}		
			
			if(Application.loadedLevelName == "2")
			{
			GUI.Box (MissionDescR, "Mission: 02 Objective\n\n"+M2Brief, MissionDesc);
			}
			
			if(Application.loadedLevelName == "3")
			{
			GUI.Box (MissionDescR, "Mission: 03 Objective\n\n"+M3Brief, MissionDesc);
			}
			
			if(Application.loadedLevelName == "4")
			{
			GUI.Box (MissionDescR, "Mission: 04 Objective\n\n"+M4Brief, MissionDesc);
			}
			
			if(Application.loadedLevelName == "5")
			{
			GUI.Box (MissionDescR, "Mission: 05 Objective\n\n"+M5Brief, MissionDesc);
			}
		
		}
		}
	}
}
