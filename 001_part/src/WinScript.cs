using UnityEngine;

public class WinScript : MonoBehaviour {
	public int levelToUnlockForTest;

	// Use this for initialization
	void Start () {
		// This runs on every scene start and sets SavedLevel unconditionally, unlike the
		// only-raise checks in levelCompleteGUI.
		PlayerPrefs.SetInt("SavedLevel", levelToUnlockForTest);
	}
}
