/*
 * Runs a hunt level's HUD and outcome. Update counts the timer down and, per scene name, sets the
 * zombie target and detects a win by exact score; on a win it adds the score to a saved total and
 * raises levelCompleteGui.isComplete. OnGUI draws score, timer, kills, target and escapes, and
 * shows a paused panel with menu and restart buttons on a loss. A loss is five escapes on levels 4
 * and 5, the timer running out, isover, or the healthbar flag that playerhealth sets. IncScore,
 * escapeZombies and playerhealth are the message entry points.
 */
using UnityEngine;

public class masterObject1 : MonoBehaviour {

	private static int currentScore;
	public GUIStyle font;
	public GUIStyle MainMenuS;
	public Rect MainMenuR;
	public GUIStyle RestartS;
	public Rect RestartR;
	public GUIStyle Restart1S;
	public Rect Restart1R;
	public GUIStyle backS;
	public Rect backR;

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
	public float offsetY5 = 40;
	public float sizex5 = 300;
	public float sizey5 = 80;
	public float offsetY6 = 40;
	public float sizex6 = 300;
	public float sizey6 = 80;
	
	public float myTimer = 25;


	public bool score = true;
	public int totalScore;
	public int temp;
	public int trmp1;
	public int zombies;

	public GameObject Control;
	public bool isComplete = false;
	public static bool isover;
	public int counter;
	public int health;
	public static bool healthbar;
  	private float native_width = 1280;
	private float native_height= 800;

	static int killed = 0;
	// Use this for initialization
	void Start () 
	{

		// Statics outlive scene loads, so Start resets them along with the per-instance counts.
		isover = false;
		currentScore =0;
		health = 100;
		healthbar = false;
		killed = 0;

	}

	void OnGUI()
	{		
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
		// Each box is centred on x = 1280/7 ≈ 182.9 in design units; for example, sizex 100 puts
		// its left edge at about 132.9.
		GUI.Box(new Rect(native_width/7- sizex/2,
			offsetY,
			sizex,
			sizey),"Score: " +currentScore,font);

		GUI.Box(new Rect(native_width/7- sizex2/2,
			offsetY2,
			sizex2,
			sizey2),"Timer: " +Mathf.RoundToInt(myTimer),font);

		GUI.Box(new Rect(native_width/7- sizex3/2,
			offsetY3,
			sizex3,
			sizey3),"Killed: " + killed,font);

		GUI.Box(new Rect(native_width/7- sizex4/2,
			offsetY4,
			sizex4,
			sizey4),"Zombies: " +zombies,font);

		GUI.Box(new Rect(native_width/7- sizex5/2,
			offsetY5,
			sizex5,
			sizey5),"Escaped Zombies: " +counter,font);

			// Exactly five escapes ends levels 4 and 5, and time stays frozen while this panel
			// shows.
			if(counter == 5 && Application.loadedLevelName == "Level_04_hunt")
		{
			Time.timeScale = 0;
			GUI.Box(backR,"",backS);
			if(GUI.Button(MainMenuR,"main menu",MainMenuS))
			{
				Application.LoadLevel("Main_menu");
			}
			if(GUI.Button(RestartR,"restart",RestartS))
			{	
				Application.LoadLevel(Application.loadedLevel);
			}
		}		
			if(counter == 5 && Application.loadedLevelName == "Level_05_hunt")
		{
			Time.timeScale = 0;
			GUI.Box(backR,"",backS);
			if(GUI.Button(MainMenuR,"main menu",MainMenuS))
			{
				Application.LoadLevel("Main_menu");
			}
			if(GUI.Button(RestartR,"restart",RestartS))
			{	
				Application.LoadLevel(Application.loadedLevel);
			}
		}

		
	
		// Update stops counting once the timer is not above zero, so it dips just under zero once;
		// isover is the other way in.
		if(myTimer < 0 || isover )
		{  
			
			Time.timeScale =0;
			GUI.Box(backR,"",backS);
			if(GUI.Button(MainMenuR,"",MainMenuS))
			{
				Application.LoadLevel("Main_menu");
			}
			if(GUI.Button(RestartR,"",RestartS))
			{	
				Application.LoadLevel(Application.loadedLevel);
			}
		}			
		
		// This flag is set by playerhealth, which health sends when its bar width drops to 1 or
		// less; the interstitial call runs on every OnGUI pass while the flag holds.
		if(healthbar)
		{
			Time.timeScale =0;
			AdmobAdds.Load_Interstitial();
			GUI.Box(backR,"",backS);
			if(GUI.Button(MainMenuR,"",MainMenuS))
			{
				Application.LoadLevel("Main_menu");
			}
			if(GUI.Button(RestartR,"",RestartS))
			{	
				Application.LoadLevel(Application.loadedLevel);
			}
		}	
	}

	void IncScore()
	{
		// Each kill is worth 100, so a level's target equals its zombie count times 100; for
		// example, 15 kills reach 1500 in Level_01_hunt.
		currentScore += 100;
		killed++;
	}
	
	void IncScore1()
	{

	}
	

	void escapeZombies()
	{
		// Counts zombies that got away; the five-escape check in OnGUI reads this count.
		counter++;
	}



	// Update is called once per frame
	void Update () 
	{
		// With timeScale at 0, deltaTime is 0, so the timer also stops while any panel pauses the
		// game.
		if(myTimer > 0)
			myTimer -= Time.deltaTime;

		//scoring system

		if(Application.loadedLevelName == "Level_01_hunt")
		{
		zombies = 15;

			// The score flag makes this fire once. Update keeps running at timeScale 0, so without
			// the flag totalScore would be added to every frame.
			if(currentScore == 1500 && score)
			{

			Time.timeScale =0;
			// This is the saved total across levels; GetInt yields 0 when the key is absent.
			temp = PlayerPrefs.GetInt("totalScore");
			temp += currentScore;
			PlayerPrefs.SetInt("totalScore",temp);
			levelCompleteGui.isComplete = true;
			score = false;
			
			}
		}

		if(Application.loadedLevelName == "Level_02_hunt")
		{
		zombies = 20;
			
			if(currentScore == 2000 && score)
			{
			Time.timeScale=0;
			levelCompleteGui.isComplete = true;
			temp = PlayerPrefs.GetInt("totalScore");
			temp +=currentScore;
			PlayerPrefs.SetInt("totalScore",temp);
			score = false;
			
			}
		}

		if(Application.loadedLevelName == "Level_03_hunt")
		{
		zombies = 20;

			if(currentScore == 2000 && score)
			{
				Time.timeScale=0;
				levelCompleteGui.isComplete = true;
				temp = PlayerPrefs.GetInt("totalScore");
				temp +=currentScore;
				PlayerPrefs.SetInt("totalScore",temp);
				score = false;
			}
		}

		if(Application.loadedLevelName == "Level_04_hunt")
		{
		zombies = 9;

			if(currentScore == 900 && score)
			{
			Time.timeScale=0;
			levelCompleteGui.isComplete = true;
			temp = PlayerPrefs.GetInt("totalScore");
			temp +=currentScore;
			PlayerPrefs.SetInt("totalScore",temp);
			score = false;
			
			}
		}

		if(Application.loadedLevelName == "Level_05_hunt")
		{
		zombies = 14;

			if(currentScore == 1400 && score)
			{
			Time.timeScale=0;
			levelCompleteGui.isComplete = true;
			temp = PlayerPrefs.GetInt("totalScore");
			temp +=currentScore;
			PlayerPrefs.SetInt("totalScore",temp);
			score = false;
			
			}
		}
	}
	
	void playerhealth()
	{
		healthbar = true;
	}
	
}
