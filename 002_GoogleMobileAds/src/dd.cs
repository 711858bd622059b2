using UnityEngine;

/// <summary>
/// Component with empty lifecycle methods; attaching it changes nothing.
/// </summary>
public class dd : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
