/*
 * Each frame turns horizontal input into torque about the local back axis, scaled by rotationSpeed
 * and frame time.
 */
using UnityEngine;

public class cubeMove : MonoBehaviour {
	
	public int rotationSpeed = 100; 
		
	
	// Update is called once per frame
	void Update () {
            
            float turn = Input.GetAxis ("Horizontal") * rotationSpeed; 
		    
		    turn *= Time.deltaTime;
		    
		    rigidbody.AddRelativeTorque (Vector3.back * turn);
	

	}
}
