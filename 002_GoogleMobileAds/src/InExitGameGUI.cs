/*
 * Draws a quit prompt while the static isQuit flag is set, which ExitGameGUI toggles on Escape.
 * Update pins Time.timeScale to 0 while the prompt is up and to 1 on every other frame.
 */
using UnityEngine;

public class InExitGameGUI : MonoBehaviour {
	
	public GUIStyle Quit;
	public Rect QuitR;
	public GUIStyle yes;
	public Rect yesR;
	public GUIStyle no;
	public Rect noR;
	public GUIStyle Background;
	public Rect BackgroundR;
	public GUIStyle Game01;
	public Rect Game01R;
	public GUIStyle Game02;
	public Rect Game02R;
	
	public static bool isQuit;
	bool isMusic;
	

	//virtual resolution
	private float native_width =1280.0f;
	private float native_height =800.0f;
	
	// Use this for initialization
	void Start () {
	isQuit = false;
	isMusic = true;
	}
	
	// Update is called once per frame
	void Update () {
	if(isQuit)
	{
	Time.timeScale = 0.0f;
	}
	else
	{
	Time.timeScale = 1.0f;
	}
	}
	
	// OnGui
	void OnGUI()
	{	
		// Lower depth draws on top, so at -1200 this prompt covers the pause, game-over and
		// level-complete panels.
		GUI.depth = -1200;
		//new scaling based on dynamic native resolution
		float rx = Screen.width / native_width;
		float ry = Screen.height /native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1)); 
	if(isQuit)
	{
	Time.timeScale = 0.0f;
	GUI.Box (BackgroundR, string.Empty, Background);
	GUI.Label(QuitR, "Do you really want to Quit the game?", Quit);
	if(GUI.Button(yesR, "Yes", yes))
	{
	Application.Quit();
	}
	if(GUI.Button(noR, "No", no))
	{
	// Clearing the flag hides the prompt, and Update restores normal time on the next frame.
	isQuit = false;
	}
    if(GUI.Button(Game01R,"Commando on Mission", Game01))
    {
     	Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.othergame");
     }
	}
}
	
}
