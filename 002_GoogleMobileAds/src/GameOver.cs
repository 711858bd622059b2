/*
 * Shows the game-over panel once the static isOver flag turns true: it freezes time, requests an
 * interstitial once, and offers a restart or a return to the main menu. PauseG reads isOver to
 * hide its pause button.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

	public static bool isOver = false;
	private int load;
	//GUI
	public GUIStyle gOver_back;
	public Rect gOver_backR;
	public GUIStyle gOver_Pan;
	public Rect gOver_PanR;
	public GUIStyle gOver_btn;
	public Rect gOver_btnR;
	public GUIStyle restart;
	public Rect restartR;
	public GUIStyle MainMenu;
	public Rect MainMenuR;

	//virtual resolution
	private float native_width =1280.0f;
	private float native_height =800.0f;
	
	// Use this for initialization
	void Start () {
		// Static fields keep their value across scene loads, so Start clears the flag; otherwise a
		// restarted level would open already over.
		isOver = false;
		load = 1;
	}
	
	// Update is called once per frame
	void Update () {
		     if(isOver)
			{
			Time.timeScale = 0.0f;
			}
	}
	
	// OnGui
	void OnGUI()
	{
		GUI.depth = -1000;
		//new scaling based on dynamic native resolution
		float rx = Screen.width / native_width;
		float ry = Screen.height /native_height;
		// Rects are laid out for 1280x800 and scaled to the real screen; on a 1920x1200 screen
		// both factors are 1.5.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1)); 
		if(isOver)
		{
			if(load == 1)
			{
				load =2; // To Load the interstitial once
				AdmobAdds.Load_Interstitial();
			}
			Time.timeScale = 0.0f;
			GUI.Box (gOver_backR, "Game Over", gOver_back);
			GUI.Box (gOver_PanR, string.Empty, gOver_Pan);
			// The button's result is ignored, so this only draws its frame.
			GUI.Button (gOver_btnR, string.Empty, gOver_btn);
			
			if(GUI.Button(restartR, "Restart Mission", restart))
			
			{
				Time.timeScale = 1.0f;
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(MainMenuR, "Exit", MainMenu))
			{
				Time.timeScale = 1.0f;
				Application.LoadLevel("MainMenu");
			}
			
		}
	}
}
