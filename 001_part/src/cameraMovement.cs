using UnityEngine;

public class cameraMovement : MonoBehaviour {

	//This is a reference to the component we wish to focus our camera at. In this case it is our ball object. 
	//We will control its position via Inspector
	
	public Transform target;
	
	//Lift will determine how high above the object we will position our camera
	
	public float lift = 1.5f;
	
	//Distance will set the distance between our camera and the position we want it.
	
	public int distance = -10;
	
	//Update is called once per frame
	
	void Update () {

		// The offset is fixed in world space and does not turn with the target. With lift 1.5 and
		// distance -10, the camera sits 1.5 up and 10 back along z. target must be assigned.
		transform.position = target.position + new Vector3(0, lift, distance);

		transform.LookAt(target);
	
	}	
}
