/*
 * Slows the legacy "shooting" animation to quarter speed. When Die runs on a sniper clone, it
 * tells each sniper spawner that exists that one was killed.
 */
using UnityEngine;

public class lookat : MonoBehaviour {
	bool tog = false;
	// Use this for initialization
	void Start () 
	{
		animation["shooting"].speed = 0.25f;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void Die()
	{
		if (this.gameObject.name == "Sniper(Clone)")
		{
			if(GameObject.Find("SpawnSniper"))
				GameObject.Find("SpawnSniper").SendMessage("UpdateKilled",SendMessageOptions.DontRequireReceiver);
			if(GameObject.Find("SpawnSniper2"))
				GameObject.Find("SpawnSniper2").SendMessage("UpdateKilled",SendMessageOptions.DontRequireReceiver);
		}
	}
}
