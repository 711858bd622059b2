using UnityEngine;

public class killingEffect : MonoBehaviour {
	
	//Create a public Transform that will be used to hold the object that will actually be instantiated. In this case, we are using a particle burst.
	//We will also declare a Ball Value that we can set in the Inspector
	
	public Transform burstEffect;
	public int ballValue = 1;
	
	//We have to use the built in Unity function OnTriggerEnter to test for collisions.
	//The info variable will actually hold the Collider so we can see what hit the trigger.
	//We do a simple test to see if the tags match. If it does we will add the ball value to the masterObject score
	//We will instantiate the burst effect, set its position and rotation, and then destroy both the burst after 3 seconds, and the ball.
	
	//We need to make use of OnTriggerEnter because we set the mesh collider to trigger in our Inspector.
	//We don't want the plant(enemy) to act as a "blocker" we just need trigger to the necessary information to destroy the bullet.
	void OnTriggerEnter (Collider info){
		// Only Player-tagged colliders score, and ballValue is added to the static score that
		// masterObject resets each level.
		if(info.tag == "Player"){
			
			masterObject.currentScore += ballValue;
			//Create burst
			Transform clone = Instantiate(burstEffect, transform.position, transform.rotation)as Transform;
			//destroy
			Destroy(clone.gameObject, 3);
			// The burst is removed by its own 3 second timer, independent of this object.
			Destroy(gameObject);
			
		}
	}
}
