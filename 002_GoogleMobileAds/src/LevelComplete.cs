/*
 * Handles the end of a mission. Start picks an experience reward from the loaded scene's name and
 * reads the saved total. Once the static isComplete flag is true, Update writes unlock keys to
 * PlayerPrefs and freezes time each frame. OnGUI draws the completion panel, requests one
 * interstitial, briefs the next mission, credits the reward to the saved total once, and offers
 * restart, main menu or mission select.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {
	
	/// <summary>
	/// Static, so it survives scene loads; Start resets it.
	/// </summary>
	public static bool isComplete = false; // Initial Bool check
	public AudioClip Accomplished;
	private  AudioSource audio;
	//GUI
	public GUIStyle backGround;
	public Rect backGroundR;
	public GUIStyle BriefLabel;
	public Rect BriefLabelR;
	public GUIStyle NameLabel;
	public Rect NameLabelR;
	public GUIStyle MissImage;
	public Rect MissImageR;
	public GUIStyle restart;
	public Rect restartR;
	public GUIStyle MainMenu;
	public Rect MainMenuR;
	public GUIStyle Next;
	public Rect NextR;
	public GUIStyle LevelScoreLab;
	public Rect LevelScoreLabR;
	public GUIStyle TotalScore;
	public Rect TotalScoreR;
	int LScore;
	int totalExperience;
	/// <summary>
	/// Stays 1 until the first completed OnGUI pass requests the interstitial, then becomes 2.
	/// </summary>
	private int load; // Loads the Interstitial for Once
	/// <summary>
	/// Set after the reward is credited.
	/// </summary>
	private bool  experienceGained;
	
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
	
	// Each scene name maps to a reward, e.g. "Scene 3 Defend" gives 700. The checks are
	// independent ifs, and a name matching none leaves LScore at its default 0, so no experience
	// is added.
	if(Application.loadedLevelName == "Scene 2 Survive")
	{
	LScore = 200;
	}
	if(Application.loadedLevelName == "Scene 3 Survive")
	{
	LScore = 600;
	}
	if(Application.loadedLevelName == "Scene 4 Survive")
	{
	LScore = 1000;
	}
	
	if(Application.loadedLevelName == "Scene 5 Survive")
	{
	LScore = 1500;
	}
	
	if(Application.loadedLevelName == "Scene 6 Survive")
	{
	LScore = 1800;
	}
	if(Application.loadedLevelName == "Scene 2 Eliminate")
	{
	LScore = 200;
	}
	if(Application.loadedLevelName == "Scene 3 Eliminate")
	{
	LScore = 600;
	}
	if(Application.loadedLevelName == "Scene 4 Eliminate")
	{
	LScore = 1000;
	}
	if(Application.loadedLevelName == "Scene 5 Eliminate")
	{
	LScore = 1500;
	}
	if(Application.loadedLevelName == "Scene 6 Eliminate")
	{
	LScore = 1800;
	}
	if(Application.loadedLevelName == "Scene 2 Defend")
	{
	LScore = 350;
	}
	if(Application.loadedLevelName == "Scene 3 Defend")
	{
	LScore = 700;
	}
	if(Application.loadedLevelName == "Scene 4 Defend")
	{
	LScore = 1150;
	}
	
	if(Application.loadedLevelName == "Scene 5 Defend")
	{
	LScore = 1600;
	}
	
	if(Application.loadedLevelName == "Scene 6 Defend")
	{
	LScore = 2000;
	}
	experienceGained = false;
	// Only a starting value; GainExperience rereads the stored total before adding.
	totalExperience=PlayerPrefs.GetInt("TotalExperience");
	// Cleared on load because the static would otherwise still be true from the last completed
	// scene.
	isComplete = false;
	load = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Update keeps running while timeScale is 0, so these writes repeat every frame; setting
		// the same keys to 1 again leaves them unchanged.
		if(isComplete)
		{
		if(Application.loadedLevelName == "Scene 2 Survive")
		{
		LScore = 200;
		// Every branch marks its finished level with a LevelNCom key, and some also unlock two
		// more levels; e.g. finishing "Scene 2 Survive" sets Level1Com and unlocks Level2 and
		// Level3.
		PlayerPrefs.SetInt("Level1Com", 1);
		PlayerPrefs.SetInt("Level2", 1);
		PlayerPrefs.SetInt("Level3", 1);						
		}
		if(Application.loadedLevelName == "Scene 3 Survive")
		{	
		LScore = 600;
		PlayerPrefs.SetInt("Level5Com", 1);
		PlayerPrefs.SetInt("Level10", 1);
		PlayerPrefs.SetInt("Level11", 1);		
		}
		
		if(Application.loadedLevelName == "Scene 4 Survive")
		{	
		LScore=1000;
		PlayerPrefs.SetInt("Level7Com", 1);
		PlayerPrefs.SetInt("Level14", 1);
		PlayerPrefs.SetInt("Level15", 1);		
		}
		
		if(Application.loadedLevelName == "Scene 5 Survive")
		{	
		PlayerPrefs.SetInt("Level8Com", 1);
		LScore=1500;
		}
		
		if(Application.loadedLevelName == "Scene 6 Survive")
		{	
		PlayerPrefs.SetInt("Level15Com", 1);
		LScore=1800;
		}
		
		if(Application.loadedLevelName == "Scene 2 Eliminate")
		{
		PlayerPrefs.SetInt("Level4Com", 1);
		LScore = 200;
		PlayerPrefs.SetInt("Level8", 1);
		PlayerPrefs.SetInt("Level9", 1);						
		}
		if(Application.loadedLevelName == "Scene 3 Eliminate")
		{	
		PlayerPrefs.SetInt("Level3Com", 1);
		LScore = 600;
		PlayerPrefs.SetInt("Level6", 1);
		PlayerPrefs.SetInt("Level7", 1);
				
		}
		
		if(Application.loadedLevelName == "Scene 4 Eliminate")
		{	
		PlayerPrefs.SetInt("Level13Com", 1);
		LScore=1000;		
		}
		
		if(Application.loadedLevelName == "Scene 5 Eliminate")
		{	
		PlayerPrefs.SetInt("Level14Com", 1);
		LScore=1500;
		}
		
		if(Application.loadedLevelName == "Scene 6 Eliminate")
		{	
		PlayerPrefs.SetInt("Level10Com", 1);
		LScore=1800;
		}
		if(Application.loadedLevelName == "Scene 2 Defend")
		{
		PlayerPrefs.SetInt("Level2Com", 1);
		LScore = 350;
		PlayerPrefs.SetInt("Level4", 1);
		PlayerPrefs.SetInt("Level5", 1);						
		}
		if(Application.loadedLevelName == "Scene 3 Defend")
		{	
		PlayerPrefs.SetInt("Level6Com", 1);		
		LScore = 700;
		PlayerPrefs.SetInt("Level12", 1);
		PlayerPrefs.SetInt("Level13", 1);
		}
		
		if(Application.loadedLevelName == "Scene 4 Defend")
		{	
		PlayerPrefs.SetInt("Level9Com", 1);		
		LScore=1150;
		}
		
		if(Application.loadedLevelName == "Scene 5 Defend")
		{	
		PlayerPrefs.SetInt("Level12Com", 1);		
		LScore=1600;
		}
		
		if(Application.loadedLevelName == "Scene 6 Defend")
		{	
		PlayerPrefs.SetInt("Level11Com", 1);		
		LScore=2000;
		}
		// Time stays frozen while the panel is up; only the three buttons set it back to 1.
		Time.timeScale = 0.0f;
		}
	}
	
	// OnGui
	void OnGUI()
	{
			// Depth -120 sits beneath the -1000 game-over and pause panels and the -1200 quit
			// prompt, so those draw over this one.
			GUI.depth = -120;
			float rx = Screen.width / native_width;
			float ry = Screen.height /native_height;
			GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1)); 
		if(isComplete)
		{
		
			// load goes from 1 to 2 on the first pass, so the interstitial is requested once per
			// scene load even though OnGUI runs several times a frame.
			if(load == 1)
			{
				load =2; // To Load the interstitial once
				AdmobAdds.Load_Interstitial();
			}	
		GUI.Box (backGroundR, string.Empty, backGround);
		GUI.Label(NameLabelR, Application.loadedLevelName+" Completed", NameLabel);
		
		// The next-mission brief is keyed to scenes named "1" to "4", and the image is loaded by
		// name from Resources into both backgrounds on every pass; scene "5" gets a closing
		// message and no image.
		if(Application.loadedLevelName == "1")
		{			
			MissImage.normal.background =   (Texture2D)Resources.Load("Mission02", typeof(Texture2D));  
			MissImage.active.background =   (Texture2D)Resources.Load("Mission02", typeof(Texture2D));  
			GUI.Box (MissImageR, "Next Mission: 02" , MissImage);
			GUI.Label(BriefLabelR,M2Brief, BriefLabel);
		}
		
		if(Application.loadedLevelName == "2")
		{			
			MissImage.normal.background =   (Texture2D)Resources.Load("Mission03", typeof(Texture2D));  
			MissImage.active.background =   (Texture2D)Resources.Load("Mission03", typeof(Texture2D));  
			GUI.Box (MissImageR, "Next Mission: 03" , MissImage);
			GUI.Label(BriefLabelR,M3Brief, BriefLabel);
		}
		if(Application.loadedLevelName == "3")
		{			
			MissImage.normal.background =   (Texture2D)Resources.Load("Mission04", typeof(Texture2D));  
			MissImage.active.background =   (Texture2D)Resources.Load("Mission04", typeof(Texture2D));  
			GUI.Box (MissImageR, "Next Mission: 04" , MissImage);
			GUI.Label(BriefLabelR,M4Brief, BriefLabel);
		}
		if(Application.loadedLevelName == "4")
		{			
			MissImage.normal.background =   (Texture2D)Resources.Load("Mission05", typeof(Texture2D));  
			MissImage.active.background =   (Texture2D)Resources.Load("Mission05", typeof(Texture2D));  
			GUI.Box (MissImageR, "Next Mission: 05" , MissImage);
			GUI.Label(BriefLabelR,M5Brief, BriefLabel);
		}
		
		if(Application.loadedLevelName == "5")
		{			
			GUI.Label(BriefLabelR,"Congratulations: You've proven your worth. I'll make sure you get what you deserve.\n\nOver and Out\nCaptain." , BriefLabel);
		}
		
		// Time.timeScale is global and persists through LoadLevel, so each button below restores
		// it to 1 before changing scene.
		Time.timeScale = 0.0f;
			if(GUI.Button(restartR, "Start Again", restart))
			
			{
				Time.timeScale=1.0f;
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(MainMenuR, "Exit", MainMenu))
			{
				Time.timeScale=1.0f;
				Application.LoadLevel("MainMenu");
			}
			if(GUI.Button(NextR, "Select Mission", Next))
			{
			
			Time.timeScale=1.0f;
			Application.LoadLevel("MissionSelect");
			
			}
		// The total below is read back from PlayerPrefs each pass, so it includes this reward once
		// GainExperience has run.
		GUI.Label(LevelScoreLabR,"Mission Stats\n\nExperience:  "+LScore, LevelScoreLab);
			// The experienceGained latch makes experience add once per scene load even though OnGUI
			// runs many times per frame.
			if(!experienceGained)
			{
			GainExperience(LScore);
			experienceGained = true;
			}
		GUI.Label(TotalScoreR,"Total Experience:  "+PlayerPrefs.GetInt("TotalExperience"), TotalScore);
		}
		
	
	}
	//Experience
	void GainExperience(int Exp)
	{
	// Rereads the stored total so the add starts from the latest saved value; a saved 500 plus a
	// 700 reward stores 1200.
	totalExperience=PlayerPrefs.GetInt("TotalExperience");
	totalExperience+=Exp;
	PlayerPrefs.SetInt("TotalExperience", totalExperience);
	
	}
}
