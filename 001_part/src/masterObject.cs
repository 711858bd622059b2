/*
 * Keeps the level score in statics shared with the pickup scripts and with IncScore, which each
 * kill adds 100 to. It draws a scaled HUD and counts down a timer; when the timer passes zero, it
 * freezes time and offers menu and restart buttons. On each hunt level, reaching 100 points per
 * zombie adds the score to the saved total once and raises levelCompleteGUI.isComplete.
 */
using UnityEngine;

public class masterObject : MonoBehaviour {
	
	//Static so we have a single reference to the value. This is the only way our ball collision code will affect the value.
	
	public static int killed;
	/// <summary>
	/// Statics persist across scene loads, which is why Start zeroes this and killed.
	/// </summary>
	public static int currentScore = 0;
	public GUIStyle font;
	public float offsetY = 40;
	public float sizex = 100;
	public float sizey = 40;
	
	public float offsetY1 = 40;
	public float sizex1 = 300;
	public float sizey1 = 80;
	
	public float offsetY2 = 40;
	public float sizex2 = 300;
	public float sizey2 = 80;
	
	public float offsetY3 = 40;
	public float sizex3 = 300;
	public float sizey3 = 80;
	
	public float offsetY4 = 40;
	public float sizex4 = 300;
	public float sizey4 = 80;

	/// <summary>
	/// Counts down in Update and stops decreasing once it is at or below zero.
	/// </summary>
	public float myTimer = 25;
	float native_width = 1280f;
	float native_height = 800f;
	
	public GUIStyle MainMenuS;
	public Rect MainMenuR;
	
	public GUIStyle RestartS;
	public Rect RestartR;
	
	public GUIStyle backS;
	public Rect backR;

	public  System.Object totalScore;
	public int temp;
	public int trmp1;

	public int zombies;
	public GameObject Control;
	
	public bool isComplete = false;
	public bool score = true;

	void Start (){
		
		currentScore = 0;
		killed = 0;
	}
	
	void OnGUI(){
		
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));
		
		// Every box is centred on x = 1280/7 ≈ 182.9; with sizex at 100, the left edge is about
		// 132.9.
		GUI.Box(new Rect(native_width/7 - sizex/2, offsetY,sizex, sizey), "Score: " + currentScore, font);
		// Shows temp, which this script writes only when a level target is reached.
		GUI.Box(new Rect(native_width/7 - sizex1/2, offsetY1,sizex1, sizey1), "TotalScore: " + temp, font);
		GUI.Box(new Rect(native_width/7 - sizex2/2, offsetY2,sizex2, sizey2), "Timer: " + Mathf.RoundToInt (myTimer), font);
		GUI.Box(new Rect(native_width/7 - sizex3/2, offsetY3,sizex3, sizey3), "Killed: " + killed,font);
		GUI.Box(new Rect(native_width/7 - sizex4/2, offsetY4,sizex4, sizey4), "Zombies: " + zombies,font);

		 // Strictly below zero, so the game-over panel appears on the first frame the countdown
		 // passes zero.
		 if (myTimer < 0) {
			Time.timeScale = 0;
			
			GUI.Box (backR, string.Empty, backS);
			if (GUI.Button (MainMenuR, "main menu", MainMenuS))
				Application.LoadLevel ("Main_menu");
			if (GUI.Button (RestartR, "restart", RestartS))
				Application.LoadLevel (Application.loadedLevel);
		}
	}
	
	void IncScore(){
		
		currentScore += 100;
		killed++;
	}
	void Update(){
		
		if (myTimer > 0)
			myTimer -= Time.deltaTime;
		
		if(Application.loadedLevelName == "Level_01_hunt"){ 
			// The target is 100 times the zombie count (5 → 500). This matches IncScore's 100 per
			// kill, so killing every zombie meets it even without pickups.
			zombies = 5;
			// Pickups add to currentScore too, so a score at or above the target completes the
			// level.
			if(currentScore >= 500 && score){
				Time.timeScale = 0;
					temp = PlayerPrefs.GetInt ("totalScore");
					temp += currentScore;
					PlayerPrefs.SetInt ("totalScore", temp);
				levelCompleteGUI.isComplete = true;
				// Update keeps running while timeScale is 0, so this flag stops the total from
				// being added again every frame.
				score = false;
				
			}
		}
		if(Application.loadedLevelName == "Level_02_hunt"){ 
			zombies = 12;
			if(currentScore >= 1200 && score){
				Time.timeScale = 0;
				levelCompleteGUI.isComplete = true;
				// Reads the stored total (0 if unset), adds this level's score and writes it back.
				// For example, 700 stored plus 1250 gives 1950.
				temp = PlayerPrefs.GetInt ("totalScore");
				temp += currentScore;
				PlayerPrefs.SetInt ("totalScore", temp);
				score = false;
				
			}
		}
		
		if(Application.loadedLevelName == "Level_03_hunt"){
			zombies = 16;
			if(currentScore >= 1600 && score){
				Time.timeScale = 0;
				levelCompleteGUI.isComplete = true;
				temp = PlayerPrefs.GetInt ("totalScore");
				temp += currentScore;
				PlayerPrefs.SetInt ("totalScore", temp);
				score = false;
			}
		}
		
		if(Application.loadedLevelName == "Level_04_hunt"){ 
			zombies = 9;
			if(currentScore >= 900 && score){
				Time.timeScale = 0;
				levelCompleteGUI.isComplete = true;
				temp = PlayerPrefs.GetInt ("totalScore");
				temp += currentScore;
				PlayerPrefs.SetInt ("totalScore", temp);
				score = false;
			}
		}
		if(Application.loadedLevelName == "Level_05_hunt"){ 
			 zombies = 13;
			if(currentScore >= 1300 && score){
				Time.timeScale = 0;
				levelCompleteGUI.isComplete = true;
				temp = PlayerPrefs.GetInt ("totalScore");
				temp += currentScore;
				PlayerPrefs.SetInt ("totalScore", temp);
				score = false;
			}
		}
	}
}
