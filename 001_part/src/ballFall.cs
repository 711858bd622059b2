/*
 * Rolls the object with horizontal input every frame. While it is alive and Move is set on
 * Level_01 to Level_05, it also drives a steady vertical velocity that flips up or down at random
 * intervals. Once DIE marks it dead, it asks the "_gm" object to run IncScore a single time.
 */
using UnityEngine;

public class ballFall : MonoBehaviour {
	
	public int rotationSpeed = 100;
	/// <summary>
	/// Seconds left before the vertical direction flips; it is re-rolled between 1 and 3 after each
	/// flip.
	/// </summary>
	public float timer;
	public int jumpHeight = 8;
	bool isFalling = false;
	public bool togDirection = true;
	public bool dead=false;
	/// <summary>
	/// Latch set after the score message is sent, so a dead object reports its death once rather
	/// than every frame.
	/// </summary>
	public bool abcd = false;
	public bool Move;

	void Start (){

		togDirection = true; 
		timer = UnityEngine.Random.Range (1f, 3f);
	}


	public void DIE () {
		
		dead = true;
		
	}
	public bool GetState(){

		return dead;
	}

	// Update is called once per frame
	void Update () {
		// With full axis input 1, a speed of 100 and deltaTime 0.02, the torque is 100 * 0.02 = 2
		// units, applied about the local back axis.
		float turn = Input.GetAxis ("Horizontal") * rotationSpeed; 
		
		turn *= Time.deltaTime;
		
		rigidbody.AddRelativeTorque (Vector3.back * turn);
		
		//Jump and change direction every 1 to 3 seconds
				
		if (Application.loadedLevelName == "Level_01" && (!dead && Move)) {

			if (togDirection) {

				// Only the y velocity is replaced; x and z are kept. The object therefore climbs
				// at jumpHeight (8) until the timer flips it to fall at -8.
				rigidbody.velocity = new Vector3 (rigidbody.velocity.x, jumpHeight, rigidbody.velocity.z);
			} else {

				rigidbody.velocity = new Vector3 (rigidbody.velocity.x, -jumpHeight, rigidbody.velocity.z);

			}
			
			timer -= Time.deltaTime;
			// Example: a timer of 1.5 loses deltaTime each frame; on the frame it reaches 0 or
			// below, the direction flips and a new delay is drawn.
			if (timer <= 0) {
					
				togDirection = !togDirection;
					
				timer = UnityEngine.Random.Range (1f, 3f);
			}
		}
			
		if (Application.loadedLevelName == "Level_02" && (!dead && Move)) {
				
			if (togDirection) {

				rigidbody.velocity = new Vector3 (rigidbody.velocity.x, jumpHeight, rigidbody.velocity.z);
			} else {

				rigidbody.velocity = new Vector3 (rigidbody.velocity.x, -jumpHeight, rigidbody.velocity.z);
					
			}
				
			timer -= Time.deltaTime;
			if (timer <= 0) {
					
				togDirection = !togDirection;
					
				timer = UnityEngine.Random.Range (1f, 3f);
			}
		}

		if (Application.loadedLevelName == "Level_03" && (!dead && Move)) {
				
			if (togDirection) {

				rigidbody.velocity = new Vector3 (rigidbody.velocity.x, jumpHeight, rigidbody.velocity.z); }
			else {

				rigidbody.velocity = new Vector3 (rigidbody.velocity.x, -jumpHeight, rigidbody.velocity.z); }
				
				
				
			timer -= Time.deltaTime;
			if (timer <= 0) {
						
				togDirection = !togDirection;
						
				timer = UnityEngine.Random.Range (1f, 3f);
			}
		}
		if (!dead && Move && Application.loadedLevelName == "Level_04") {

			if (togDirection) {

				rigidbody.velocity = new Vector3 (rigidbody.velocity.x, jumpHeight, rigidbody.velocity.z); } else {

				rigidbody.velocity = new Vector3 (rigidbody.velocity.x, -jumpHeight, rigidbody.velocity.z); }
            
            
				
			timer -= Time.deltaTime;
			if (timer <= 0) {
				togDirection = !togDirection;
						
				timer = UnityEngine.Random.Range (1f, 3f);
			}
		}

		// The else below pairs with this test, so it runs whenever the object is dead or Move is
		// false. Its own check then requires dead.
		if (!dead && Move) {
				
			if (Application.loadedLevelName == "Level_05") {

				if (togDirection) {

					rigidbody.velocity = new Vector3 (rigidbody.velocity.x, jumpHeight, rigidbody.velocity.z); } else {

					rigidbody.velocity = new Vector3 (rigidbody.velocity.x, -jumpHeight, rigidbody.velocity.z); }
                
                
						
				timer -= Time.deltaTime;
				if (timer <= 0) {
					togDirection = !togDirection;
								
					timer = UnityEngine.Random.Range (1f, 3f);
				}
			}
		}
		
		
		else if (!abcd && dead) {
        	
            // masterObject.IncScore adds 100 to the score and counts one kill. DontRequireReceiver
            // avoids an error if no script on _gm has that method.
            GameObject.Find ("_gm").SendMessage ("IncScore", SendMessageOptions.DontRequireReceiver);
            abcd = true;
        }
	}
}
