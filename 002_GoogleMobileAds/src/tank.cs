using UnityEngine;

public class tank : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Start only runs on an already active object, so this call changes nothing.
		gameObject.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
