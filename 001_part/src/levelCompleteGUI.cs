/*
 * Shows the end-of-level panel once the static isComplete flag is raised, for example by
 * masterObject. While the flag is set, Update freezes time, disables Control and raises the saved
 * level progress. OnGUI offers main menu, restart and next buttons; the next button is hidden on
 * Level_05.
 */
using UnityEngine;

public class levelCompleteGUI : MonoBehaviour {

	float native_width = 1280f;
	float native_height = 800f;
	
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
	
	public GameObject Control;
	
	void Start (){
		// Statics survive scene loads and the previous panel froze time, so both are reset here
		// when a level starts.
		isComplete = false;
		Time.timeScale = 1;

	}
	
	void OnGUI(){
		
		// Design size is 1280×800; on a 1920×1200 screen rx and ry are both 1.5, so the Rects
		// scale to match.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));
		
		
		// Lower depth draws on top, so this panel covers OnGUI output from scripts with higher
		// depth.
		GUI.depth = -1000;
		
		if(isComplete){
			
			Time.timeScale = 0;
			GUI.Box(backR, string.Empty, backS);
			if(GUI.Button (MainMenuR, string.Empty,MainMenuS))Application.LoadLevel("Main_menu");
			if(GUI.Button (RestartR, string.Empty,RestartS))Application.LoadLevel(Application.loadedLevel);
			if (!(Application.loadedLevelName.Equals("Level_05")))
				if(GUI.Button (NextR,string.Empty, NextS))
				Application.LoadLevel(Application.loadedLevel + 1);
		}	
	}
	
	void Update(){
		
		if(isComplete)
		{
			Time.timeScale = 0;
			Control.SetActive(false);
      
      
			if (Application.loadedLevelName.Equals("Level_01")){
				// GetInt returns 0 for a missing key, so the first clear of Level_01 writes 1.
				// Progress only rises: with SavedLevel at 3, clearing Level_02 leaves it at 3.
				if (PlayerPrefs.GetInt ("SavedLevel") < 1)
					PlayerPrefs.SetInt("SavedLevel",1);
			}
			
			if (Application.loadedLevelName.Equals("Level_02")){
				if (PlayerPrefs.GetInt ("SavedLevel") < 2)
					PlayerPrefs.SetInt("SavedLevel",2);
			}
			
			if (Application.loadedLevelName.Equals("Level_03")){
				if (PlayerPrefs.GetInt ("SavedLevel") < 3)
					PlayerPrefs.SetInt("SavedLevel",3);
			}
			
			if (Application.loadedLevelName.Equals("Level_04")){
				if (PlayerPrefs.GetInt ("SavedLevel") < 4)
					PlayerPrefs.SetInt("SavedLevel",4);
			}
			
			if (Application.loadedLevelName.Equals("Level_05")){
				if (PlayerPrefs.GetInt ("SavedLevel") < 5)
					PlayerPrefs.SetInt("SavedLevel",5);
			}
			
		}
	}
}
