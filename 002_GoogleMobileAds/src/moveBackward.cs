using UnityEngine;

public class moveBackward : MonoBehaviour 
{
	public float movementSpeed = 1;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Speed is halved: at a movementSpeed of 1 the object moves back 0.5 units a second.
		transform.Translate ((Vector3.back) * movementSpeed * Time.deltaTime/2);
	}
}
