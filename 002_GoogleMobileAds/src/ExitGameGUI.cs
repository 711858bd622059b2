using UnityEngine;

/// <summary>
/// Full-screen quit prompt that freezes the game every frame it draws and sends the player back to
/// the main menu on "Negative".
/// </summary>
public class ExitGameGUI : MonoBehaviour {
	
	private GameObject admob;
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
	
	bool isQuit;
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
	// Escape only flips the flag in InExitGameGUI; this prompt itself keeps drawing regardless of that
	// flag.
	if(Input.GetKeyDown(KeyCode.Escape))
	{
	InExitGameGUI.isQuit = !InExitGameGUI.isQuit;
	}
	}
	
	// OnGui
	void OnGUI()
	{
	// Set on every OnGUI call, so time stays frozen for as long as this component is enabled.
	Time.timeScale = 0f;
	//new scaling based on dynamic native resolution
	float rx = Screen.width / native_width;
	float ry = Screen.height /native_height;
	// Layout rects are authored for 1280x800 and stretched non-uniformly, e.g. a 1920x1080 screen
	// gives rx 1.5 and ry 1.35.
	GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1)); 
	GUI.Box (BackgroundR, string.Empty, Background);
	GUI.Label(QuitR, "Do you really want to Quit the game?", Quit);
	if(GUI.Button(yesR, "Roger", yes))
	{
	Application.Quit();
	}
	if(GUI.Button(noR, "Negative", no))
	{
	Time.timeScale = 1f;
	Application.LoadLevel("MainMenu");
	}
	}
}
