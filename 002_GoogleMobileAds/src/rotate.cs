using UnityEngine;

public class rotate : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The object turns 10 degrees a second about the world up axis, whatever its own tilt.
		transform.Rotate(Vector3.up * Time.deltaTime * 10, Space.World);
	}
}
