/*
 * Draws the main menu with Unity's immediate-mode GUI. It shows a background and two panel
 * textures, plus buttons that load the "main" scene, open a web page and quit. Everything is laid
 * out on a 1280x800 design canvas and scaled to the screen.
 */
using UnityEngine;

public class guiScript : MonoBehaviour {
	
	public GUIStyle NewGame;
	public Rect NewGameR;
	public GUIStyle Sound;
	public Rect SoundR;
	public GUIStyle MoreGames;
	public Rect MoreGamesR;
	
	public GUIStyle equips;
	public Rect equipR;

	public Texture2D backgrnd;
	public Rect backgrndR;

	public Texture2D panelText;
	public Rect panelR;

	public Texture2D panel1Text;
	public Rect panel1R;
			
	public GUIStyle Quits;
	public Rect	 QuitR;
 	private float native_width = 1280;
	private float native_height= 800;
	void OnGUI()
	{
		// These factors scale the design size to the screen: 1920x1080 gives rx 1.5 and ry 1.35.
		// The native sizes are floats, so this is not integer division, and every Rect field is in
		// design units.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));	
		// While InExitGameGUI.isQuit is true this menu draws nothing, so its buttons cannot be clicked.
		if(InExitGameGUI.isQuit == false)
		{

			GUI.DrawTexture(backgrndR, backgrnd);
			GUI.DrawTexture(panelR, panelText);
			GUI.DrawTexture(panel1R, panel1Text);

			if(GUI.Button (NewGameR,"", NewGame) )
			{	
				Application.LoadLevel("main");
			}
			if(GUI.Button (SoundR,"",Sound))
			{
                Application.OpenURL("http://www.google.com");
			}
			if(GUI.Button(QuitR,"",Quits))
			{
			 Application.Quit();
			 Debug.Log("Quit");
			}
		}
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
