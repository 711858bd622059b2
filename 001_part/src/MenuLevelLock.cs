using UnityEngine;

[System.Serializable]
public class MenuLevelLock : MonoBehaviour
{
	public GameObject level1Unlocked;
	public GameObject level1Locked;
	public GameObject level2Unlocked;
	public GameObject level2Locked;
	public GameObject level3Unlocked;
	public GameObject level3Locked;
	public GameObject level4Unlocked;
	public GameObject level4Locked;
	
	public bool levelReached1 = false;
	public bool levelReached2 = false;
	public bool levelReached3 = false;
	public bool levelReached4 = false;
	public bool levelReached0 = false;
	
	int savedLevel;
	
	/// <summary>
	/// Start reads saved progress once. Exactly one levelReached flag is set, for saved values 0 to
	/// 4; any other value leaves every flag false.
	/// </summary>
	void Start ()
	{
		// PlayerPrefs.GetInt returns 0 when the key was never saved, so a fresh install starts at
		// level 0 with only level 1 open.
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
	}
	
	/// <summary>
	/// The locked and unlocked state is reapplied every frame, so a flag changed at runtime shows
	/// on the next frame.
	/// </summary>
	void Update ()
	{
		// Each block unlocks every level up to one past the saved level. A saved value of 2 opens
		// levels 1 to 3.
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

		// Saved 3 and saved 4 both open all four levels. The level-0 layout below is the else
		// branch of this if, so it runs only while neither is set.
		if (levelReached3 == true || levelReached4 == true) 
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
		}
		
		// A click loads a level only if the ray hits a collider with one of the names below.
		// Locked levels have their unlocked collider turned off, so they cannot be hit.
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Hits farther than 20 units from the main camera are ignored.
			if (Physics.Raycast(ray, out hit, 20))
			{
				if (hit.collider.name == "Level01_Button") 
				{
					Application.LoadLevel("level1");
				}
				
				if (hit.collider.name == "Level02_Button") 
				{
					Application.LoadLevel("level2");
				}

				if (hit.collider.name == "Level03_Button") 
				{
					Application.LoadLevel("level3");
				}

				if (hit.collider.name == "Level04_Button") 
				{
					Application.LoadLevel("level4");
				}
			}
		}
	}
}
