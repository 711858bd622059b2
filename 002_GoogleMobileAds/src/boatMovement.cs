/*
 * Moves an object around a loop of waypoints, start through start5 and then start again, spending
 * 5 to 7 seconds on each leg before turning toward the next. Start picks a random first waypoint
 * and leg time. Each frame the object moves toward the current target at step units per second and
 * turns toward it about the vertical axis.
 */
using UnityEngine;

public class boatMovement : MonoBehaviour {
	
	public int pointIndex;
	public Transform start;
	public Transform start1;
	public Transform start2;
	public Transform start3;
	public Transform start4;
	public Transform start5;
	public float timer;
	public bool togDirection;
	public int step;
	
	// Use this for initialization
	void Start () {
	// Movement speed in units per second, also used as the turning rate.
	step = 2;
	// The int overload of Random.Range excludes its maximum, so leg times are 5, 6 or 7 seconds.
	timer = Random.Range(5,8);
	// Gives 0 to 4; indexes 5 and 6 are reached only by stepping along the loop.
	pointIndex = Random.Range(0,5);
	}
	
	// Update is called once per frame
	void Update () {
		if(pointIndex == 0)
		{
			// MoveTowards never overshoots, so at step 2 a 6-second leg covers at most 12 units; a
			// farther waypoint is left unreached when the timer moves on.
			transform.position = Vector3.MoveTowards(transform.position, start.position, Time.deltaTime * step);

			//Lookrotation
			Quaternion tempRotation = Quaternion.LookRotation(start.position - transform.position, -Vector3.forward);
			// Zeroing x and z leaves only the y and w parts, so the turn is about the vertical
			// axis only.
			tempRotation.x = 0.0f;
			tempRotation.z = 0.0f;
			transform.rotation = Quaternion.Slerp(transform.rotation, tempRotation,Time.deltaTime*step);	
			
			Debug.Log("starting Point");
			timer -=Time.deltaTime;
				if(timer <=0)
				{
			
					// Each advance flips togDirection and draws a new leg time of 5 to 7 seconds.
					togDirection = !(togDirection);
					timer = Random.Range(5,8);
					// The ifs below are checked in the same frame, so the next leg starts right
					// away.
					pointIndex++;
				}
			
		}
		if(pointIndex == 1)
		{
			transform.position = Vector3.MoveTowards(transform.position, start1.position, Time.deltaTime * step);
			Quaternion tempRotation = Quaternion.LookRotation(start1.position - transform.position, -Vector3.forward);
			tempRotation.x = 0.0f;
			tempRotation.z = 0.0f;
			transform.rotation = Quaternion.Slerp(transform.rotation, tempRotation,Time.deltaTime*step);	
			
			Debug.Log("starting Point");
			timer -=Time.deltaTime;
				if(timer <=0)
				{
			
					togDirection = !(togDirection);
					timer = Random.Range(5,8);
					pointIndex++;
				}
		}
		
		if(pointIndex == 2)
		{
			Debug.Log("starting Point");
			transform.position = Vector3.MoveTowards(transform.position, start2.position, Time.deltaTime * step);

			//Lookrotation
			Quaternion tempRotation = Quaternion.LookRotation(start2.position - transform.position, -Vector3.forward);
			tempRotation.x = 0.0f;
			tempRotation.z = 0.0f;
			transform.rotation = Quaternion.Slerp(transform.rotation, tempRotation,Time.deltaTime*step);	
			timer -=Time.deltaTime;
				if(timer <=0)
				{
			
					togDirection = !(togDirection);
					timer = Random.Range(5,8);
					pointIndex++;
				}
		}
		if(pointIndex == 3)
		{
			Debug.Log("starting Point");
			transform.position = Vector3.MoveTowards(transform.position, start3.position, Time.deltaTime * step);

			//Lookrotation
			Quaternion tempRotation = Quaternion.LookRotation(start3.position - transform.position, -Vector3.forward);
			tempRotation.x = 0.0f;
			tempRotation.z = 0.0f;
			transform.rotation = Quaternion.Slerp(transform.rotation, tempRotation,Time.deltaTime*step);	
			timer -=Time.deltaTime;
				if(timer <=0)
				{
			
					togDirection = !(togDirection);
					timer = Random.Range(5,8);
					pointIndex++;
				}
		}
		if(pointIndex == 4)
		{
			Debug.Log("starting Point");
			transform.position = Vector3.MoveTowards(transform.position, start4.position, Time.deltaTime * step);

			//Lookrotation
			Quaternion tempRotation = Quaternion.LookRotation(start4.position - transform.position, -Vector3.forward);
			tempRotation.x = 0.0f;
			tempRotation.z = 0.0f;
			transform.rotation = Quaternion.Slerp(transform.rotation, tempRotation,Time.deltaTime*step);	
			timer -=Time.deltaTime;
				if(timer <=0)
				{
			
					togDirection = !(togDirection);
					timer = Random.Range(5,8);
					pointIndex++;
				}
		}
		if(pointIndex == 5)
		{
			Debug.Log("starting Point");
			transform.position = Vector3.MoveTowards(transform.position, start5.position, Time.deltaTime * step);

			//Lookrotation
			Quaternion tempRotation = Quaternion.LookRotation(start5.position - transform.position, -Vector3.forward);
			tempRotation.x = 0.0f;
			tempRotation.z = 0.0f;
			transform.rotation = Quaternion.Slerp(transform.rotation, tempRotation,Time.deltaTime*step);	
			timer -=Time.deltaTime;
				if(timer <=0)
				{
			
					togDirection = !(togDirection);
					timer = Random.Range(5,8);
					pointIndex++;
				}
		}
		// Index 6 heads back to the first waypoint, closing the loop.
		if(pointIndex == 6)
		{
			Debug.Log("starting Point");
			transform.position = Vector3.MoveTowards(transform.position, start.position, Time.deltaTime * step);

			//Lookrotation
			Quaternion tempRotation = Quaternion.LookRotation(start.position - transform.position, -Vector3.forward);
			tempRotation.x = 0.0f;
			tempRotation.z = 0.0f;
			transform.rotation = Quaternion.Slerp(transform.rotation, tempRotation,Time.deltaTime*step);	
			timer -=Time.deltaTime;
				if(timer <=0)
				{
			
					togDirection = !(togDirection);
					timer = Random.Range(5,8);
					pointIndex++;
				}
		}
		// Index 7 is reached when the return leg ends, and it is reset to 0 in that same frame.
		if(pointIndex == 7)
		{
			pointIndex = 0;
		}
	}
}
