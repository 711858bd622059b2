/*
 * Shows the level-complete panel once the static isComplete flag is raised; masterObject1 raises
 * it when a level's score is reached. The panel pauses time and offers main menu, restart and,
 * except on Level_05_hunt, next-level buttons. Meanwhile Update records the highest finished level
 * in PlayerPrefs.
 */
using UnityEngine;

public class levelCompleteGui : MonoBehaviour 
{
	public GUIStyle backS;
	public Rect backR;
	public GUIStyle MainMenuS;
	public Rect MainMenuR;
	public GUIStyle RestartS;
	public Rect RestartR;
	public GUIStyle NextS;
	public Rect NextR;
	
	public float myTimer;
	
	public static bool isComplete;
  	private float native_width = 1280;
	private float native_height= 800;

	// Use this for initialization
	void Start () 
	{
		// The static flag and the global time scale both outlast a scene load. Each fresh load
		// resets them here, or a restarted level would open paused and already complete.
		isComplete = false;
		Time.timeScale = 1;
	}
	
	void OnGUI()
	{
		float rx = Screen.width / native_width;
    	float ry = Screen.height / native_height;
    	GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
		
		// Lower depth draws on top, keeping this panel above other OnGUI scripts.
		GUI.depth=-1000;
		
		if(isComplete == true)
		{
			AdmobAdds.Load_Interstitial();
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
			if(!Application.loadedLevelName.Equals("Level_05_hunt"))
			{
				if(GUI.Button(NextR,"",NextS))
				{
					Application.LoadLevel(Application.loadedLevel + 1);
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	if(isComplete == true)
	{
		Time.timeScale =0;
		// SavedLevel only rises: finishing Level_03_hunt with 1 stored writes 3, while replaying
		// Level_01_hunt with 3 stored leaves 3.
		if(Application.loadedLevelName.Equals("Level_01_hunt") && PlayerPrefs.GetInt("SavedLevel") < 1)
		{
			PlayerPrefs.SetInt("SavedLevel", 1);
		}
		if(Application.loadedLevelName.Equals("Level_02_hunt") && PlayerPrefs.GetInt("SavedLevel") < 2)
		{
			PlayerPrefs.SetInt("SavedLevel", 2);
		}
		if(Application.loadedLevelName.Equals("Level_03_hunt") && PlayerPrefs.GetInt("SavedLevel") < 3)
		{
			PlayerPrefs.SetInt("SavedLevel", 3);
		}
		if(Application.loadedLevelName.Equals("Level_04_hunt") && PlayerPrefs.GetInt("SavedLevel") < 4)
		{
			PlayerPrefs.SetInt("SavedLevel", 4);
		}
		if(Application.loadedLevelName.Equals("Level_05_hunt") && PlayerPrefs.GetInt("SavedLevel") < 5)
		{
			PlayerPrefs.SetInt("SavedLevel", 5);
		}
	}
	
	}
}
