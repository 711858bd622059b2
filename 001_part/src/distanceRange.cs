using UnityEngine;

public class distanceRange : MonoBehaviour {

    public Transform other;
	// Use this for initialization
	void Start () {

        
	}	
	// Update is called once per frame
	void FixedUpdate () {
        RaycastHit hit;//collision manifest //structure of things colliding

        // The ray starts at world x 0 and z 0 at this object's height, not at its position, and
        // points along minus x.
        if(Physics.Raycast(new Ray(new Vector3(0, transform.position.y,0), Vector3.left), out hit))
        {
            Debug.DrawRay(new Vector3(0, transform.position.y,0), Vector3.left);
            Debug.Log("distance is"+ hit.distance);
            Debug.Log("Distance to other: " + hit.collider);
        }
	}
}
