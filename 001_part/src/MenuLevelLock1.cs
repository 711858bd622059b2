/*
 * Reads the saved progress once at start and turns it into one flag. Each frame it then swaps
 * locked and unlocked markers on a level map, so a saved value of N opens levels 1 to N+1. A left
 * click raycasts from the main camera and loads the scene that matches the name of the collider it
 * hit. OnGUI separately draws a background and a back button, scaled from a 1280x800 layout.
 */
using UnityEngine;

[System.Serializable]
public class MenuLevelLock1 : MonoBehaviour
{
	/// <summary>
	/// Each pair is one level's clickable unlocked marker and its locked cover. The unlocked object
	/// needs a collider, because Update toggles that collider and clicks are matched on it.
	/// </summary>
	public GameObject level1Unlocked, level1Locked;
	public GameObject level2Unlocked, level2Locked;
	public GameObject level3Unlocked, level3Locked;
	public GameObject level4Unlocked, level4Locked;
	public GameObject level5Unlocked, level5Locked;

	/// <summary>
	/// These flags are public, so values set in the inspector also count. If several are true, the
	/// later blocks in Update repeat or widen the unlock.
	/// </summary>
	public bool levelReached1 = false;
	public bool levelReached2 = false;
	public bool levelReached3 = false;
	public bool levelReached4 = false;
	public bool levelReached5 = false;
	public bool levelReached0 = false;

	int savedLevel;
	
	//For resizing the GUI
	private float native_width = 1280;
	private float native_height = 800;
	//Background variables
	public Texture2D backgrnd;
	public Rect backgrndR;
	//pause menu variables
	public GUIStyle Back1s,Back2s;
	public Rect Back1r,Back2r;
	
	void Start ()
	{
		// PlayerPrefs.GetInt returns 0 when the key is absent, so a fresh install gets the level-0
		// layout. Values outside 0 to 5 set no flag, and the map objects stay as they were placed
		// in the scene.
		savedLevel = PlayerPrefs.GetInt("SavedLevel");
		
		if (savedLevel == 0)
			levelReached0 = true;
		if (savedLevel == 1)
			levelReached1 = true;
		if (savedLevel == 2)
			levelReached2 = true;
		if (savedLevel == 3)
			levelReached3 = true;
		if (savedLevel == 4)
			levelReached4 = true;
		if (savedLevel == 5)
			levelReached5 = true;
	}

	void Update ()
	{
		// A saved 1 unlocks levels 1 and 2, and each block opens one level past the saved one.
		// These blocks never re-lock anything; only the level-0 branch hides levels.
		if (levelReached1 == true) 
		{
			level1Unlocked.SetActive(true);
			level1Locked.SetActive(false);
			level1Unlocked.collider.active = true;
			
			level2Unlocked.SetActive(true);
			level2Locked.SetActive(false);
			level2Unlocked.collider.active = true;
		}
		
		if (levelReached2 == true) 
		{
			level1Unlocked.SetActive(true);
			level1Locked.SetActive(false);
			level1Unlocked.collider.active = true;
			
			level2Unlocked.SetActive(true);
			level2Locked.SetActive(false);
			level2Unlocked.collider.active = true;
			
			level3Unlocked.SetActive(true);
			level3Locked.SetActive(false);
			level3Unlocked.collider.active = true;
		}
		
		if (levelReached3 == true) 
		{
			level1Unlocked.SetActive(true);
			level1Locked.SetActive(false);
			level1Unlocked.collider.active = true;
			
			level2Unlocked.SetActive(true);
			level2Locked.SetActive(false);
			level2Unlocked.collider.active = true;
			
			level3Unlocked.SetActive(true);
			level3Locked.SetActive(false);
			level3Unlocked.collider.active = true;
			
			level4Unlocked.SetActive(true);
			level4Locked.SetActive(false);
			level4Unlocked.collider.active = true;
		}

		if (levelReached4 == true) 
		{
			level1Unlocked.SetActive(true);
			level1Locked.SetActive(false);
			level1Unlocked.collider.active = true;
			
			level2Unlocked.SetActive(true);
			level2Locked.SetActive(false);
			level2Unlocked.collider.active = true;
			
			level3Unlocked.SetActive(true);
			level3Locked.SetActive(false);
			level3Unlocked.collider.active = true;
			
			level4Unlocked.SetActive(true);
			level4Locked.SetActive(false);
			level4Unlocked.collider.active = true;
			
			level5Unlocked.SetActive(true);
			level5Locked.SetActive(false);
			level5Unlocked.collider.active = true;
		}
		
		// The level-0 layout is the else of this test, so it runs only while levelReached5 is
		// false and levelReached0 is true.
		if (levelReached5 == true) 
		{
			level1Unlocked.SetActive(true);
			level1Locked.SetActive(false);
			level1Unlocked.collider.active = true;
			
			level2Unlocked.SetActive(true);
			level2Locked.SetActive(false);
			level2Unlocked.collider.active = true;

			level3Unlocked.SetActive(true);
			level3Locked.SetActive(false);
			level3Unlocked.collider.active = true;
			
			level4Unlocked.SetActive(true);
			level4Locked.SetActive(false);
			level4Unlocked.collider.active = true;
			
			level5Unlocked.SetActive(true);
			level5Locked.SetActive(false);
			level5Unlocked.collider.active = true;
		}

		else if(levelReached0 == true) 
		{
			// You can think of an unlocked level explicitly as the unlocked game
			// object that lies directly ontop of the actual level on the map,
			// unlocked levels should therefore be the only levels that can be
			// clicked on.
			level1Unlocked.SetActive(true);
			level1Locked.SetActive(false);
			level1Unlocked.collider.active = true;
			
			level2Unlocked.SetActive(false);
			level2Locked.SetActive(true);
			level2Unlocked.collider.active = false;
			
			level3Unlocked.SetActive(false);
			level3Locked.SetActive(true);
			level3Unlocked.collider.active = false;
			
			level4Unlocked.SetActive(false);
			level4Locked.SetActive(true);
			level4Unlocked.collider.active = false;
			
			level5Unlocked.SetActive(false);
			level5Locked.SetActive(true);
			level5Unlocked.collider.active = false;
		}
		
		if (Input.GetMouseButtonDown(0))
		{
			// The ray reaches only 20 units, so the buttons must lie within that distance of the
			// main camera. Matching is by collider name. In the level-0 layout the unlocked
			// colliders of levels 2 to 5 are switched off, so they cannot be hit.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit, 20))
			{
				if (hit.collider.name == "Level01_button") 
				{
					Application.LoadLevel("Level_01_hunt");
				}
				
				if (hit.collider.name == "Level02_button") 
				{
					Application.LoadLevel("Level_02_hunt");
				}
				
				if (hit.collider.name == "Level03_button") 
				{
					Application.LoadLevel("Level_03_hunt");
				}

				if (hit.collider.name == "Level04_button") 
				{
					Application.LoadLevel("Level_04_hunt");
				}

				if (hit.collider.name == "Level05_button") 
				{
					Application.LoadLevel("Level_05_hunt");
				}
			}
		}
		
	}
	
	//fitting Images and texts with screen size
	void OnGUI () {
		// For a 1920x1080 screen, rx is 1.5 and ry is 1.35, so Rects set in the inspector stretch
		// to fill the screen.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;

		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1)); 
		
		// A lower depth draws on top of OnGUI output from scripts with a higher depth.
		GUI.depth = -1000;
		//Background
		GUI.DrawTexture(backgrndR,backgrnd);
		
		if(GUI.Button(Back2r,"back",Back2s)){
			Application.LoadLevel("Main_menu");
		}
		
		if(GUI.Button(Back1r,"",Back1s)){
		}
		
	}
}
