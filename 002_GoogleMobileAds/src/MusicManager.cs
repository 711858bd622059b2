using UnityEngine;

/// <summary>
/// Swaps the clip on the persistent music object when the saved Music setting is 1.
/// </summary>
public class MusicManager : MonoBehaviour {
	
	public AudioClip sound;
	void Awake()
	{
	if(PlayerPrefs.GetInt("Music") == 1)
			{
			 // Assumes an object named "GameMusic" with an audio source exists before this Awake
			 // runs.
			 GameObject background = GameObject.Find("GameMusic");
				 background.audio.clip = sound;
          }
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		}
}
