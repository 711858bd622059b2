/*
 * Keeps one music object alive across scene loads. The first instance marks itself persistent and
 * later copies destroy themselves. Start plays the AudioSource only if it isn't already playing.
 */
using UnityEngine;
 
public class MyUnitySingleton : MonoBehaviour {
 
 private static MyUnitySingleton instance = null;

    public static MyUnitySingleton Instance {
        get {
            return instance;
        }
    }

    void Awake() {
 
        if (instance != null && instance != this) {
            Destroy(this.gameObject);
            // Returning here stops the duplicate from also being marked persistent.
            return;
        } else {
            instance = this;
        }
        DontDestroyOnLoad(this.gameObject);
 
    }
    
    // Use this for initialization
	void Start () {
		if(!GetComponent<AudioSource>().isPlaying)
		{
		GetComponent<AudioSource>().Play();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}	
}
