using UnityEngine;

public class ballControl : MonoBehaviour {

	//Create a public Transform that will be used to hold the object that will actually be instantiated. In this case, we are using a particle burst.
	//We will also declare a Ball Value that we can set in the Inspector

	public Transform burstEffect;
	public int ballValue = 1;

	//We have to use the built in Unity function OnTriggerEnter to test for collisions.
	//The info variable will actually hold the Collider so we can see what hit the trigger.
	//We do a simple test to see if the tags match. If it does we will add the ball value to the masterObject score
	//We will instantiate the burst effect, set its position and rotation, and then destroy both the burst after 3 seconds, and the ball.

	//We need to make use of OnTriggerEnter because we set the mesh collider to trigger in our Inspector.
	//We don't want the ball to act as a "blocker" we just need trigger to the necessary information to destroy the ball.
	void OnTriggerEnter (Collider info){
		// Only colliders tagged Player count, and a contact with anything else leaves the ball in
		// place.
		if(info.tag == "Player"){
			
			// currentScore is static, so no masterObject instance is looked up, and
			// masterObject.Start resets it to zero each level.
			masterObject.currentScore += ballValue;
			//Create burst
			Transform clone = Instantiate(burstEffect, transform.position, transform.rotation)as Transform;
			//destroy
			Destroy(clone.gameObject, 3);
			// The burst clone runs on its own 3 second timer, so it outlives the ball destroyed
			// here.
			Destroy(gameObject);
			
		}
	}
}
