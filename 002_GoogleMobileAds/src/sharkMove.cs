/*
 * Wanders between ten waypoints, start through start8 plus end, picked at random. Each frame while
 * the SharkDie component's dead flag is false, it moves toward the current point at step units per
 * second, turns about the vertical axis to face it, and counts timer down. When timer reaches
 * zero, it flips togDirection, resets the timer and picks a new point. A SharkDie component must
 * be on the same object, since it is fetched every frame.
 */
using UnityEngine;

public class sharkMove : MonoBehaviour 
{
	
	/// <summary>
	/// Values 0 to 8 select start through start8, and 9 selects end.
	/// </summary>
	public int pointIndex;
	public Transform start;
	public Transform start1;
	public Transform start2;
	public Transform start3;
	public Transform start4;
	public Transform start5;
	public Transform start6;
	public Transform start7;
	public Transform start8;
	public Transform end;
	public float timer;
	public bool togDirection;
	public int step;
	public Quaternion startRotation;
	
	// Use this for initialization
	void Start () 
	{
		// Step sets the units per second for MoveTowards and the turn-rate factor for Slerp.
		step = 2;
		// The int overload excludes the maximum, so the first hold lasts 3, 4 or 5 seconds.
		timer = Random.Range(3,6);
		// Yields 0 to 9, one value per branch below.
		pointIndex = Random.Range(0,10);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Once dead is true, the object stays where it is.
		if(GetComponent<SharkDie>().dead == false)
		{
			// The branches are separate ifs, so when a branch re-picks a higher index, that branch
			// also runs in the same frame. The object then moves twice and ticks the new timer.
			if (pointIndex == 0)
			{
				// MoveTowards never overshoots; at 60 fps with step 2, each frame moves at most
				// about 0.033 units.
				transform.position = Vector3.MoveTowards(transform.position, start.position,Time.deltaTime * step);
				Quaternion rotation = Quaternion.LookRotation (start.position - transform.position,Vector3.forward);
				// Keeping only y and w leaves a rotation about the vertical axis, so the body
				// stays level.
				rotation.x =0;
				rotation.z=0;
				// Eases toward the target heading, covering about 2/60 ≈ 0.033 of the remaining
				// angle per frame at 60 fps.
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, (Time.deltaTime * step));
				Debug.Log("starting Point");
				timer -= Time.deltaTime;
				if(timer <=0)
				{
					togDirection = !togDirection;
					// With int arguments this always yields 3, so every later hold lasts 3
					// seconds.
					timer = Random.Range (3,4);
					
					
					// This may re-pick the current point.
					pointIndex = Random.Range(0,10);
				}	
			}
			// Same pattern as index 0, aimed at start1.
			if (pointIndex == 1)
			{
				transform.position = Vector3.MoveTowards(transform.position, start1.position,Time.deltaTime * step);
				Quaternion rotation = Quaternion.LookRotation (start1.position - transform.position,Vector3.forward);
				rotation.x =0;
				rotation.z=0;
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, (Time.deltaTime * step));
				Debug.Log("starting Point");
				timer -= Time.deltaTime;
				if(timer <=0)
				{
					togDirection = !togDirection;
					timer = Random.Range (3,4);
					
					
					pointIndex = Random.Range(0,10);
				}	
			}
			
			// Same pattern, aimed at start2.
			if (pointIndex == 2)
			{
				Debug.Log("starting Point");
				transform.position = Vector3.MoveTowards(transform.position, start2.position,Time.deltaTime * step);
				Quaternion rotation = Quaternion.LookRotation (start2.position - transform.position,Vector3.forward);
				rotation.x =0;
				rotation.z=0;
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, (Time.deltaTime * step));
				timer -= Time.deltaTime;
				if(timer <=0)
				{
					togDirection = !togDirection;
					timer = Random.Range (3,4);
					
					
					pointIndex = Random.Range(0,10);
				}	
			}
			
			// Same pattern, aimed at start3.
			if (pointIndex == 3)
			{
				Debug.Log("starting Point");
				transform.position = Vector3.MoveTowards(transform.position, start3.position,Time.deltaTime * step);
				Quaternion rotation = Quaternion.LookRotation (start3.position - transform.position,Vector3.forward);
				rotation.x =0;
				rotation.z=0;
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, (Time.deltaTime * step));
				timer -= Time.deltaTime;
				if(timer <=0)
				{
					togDirection = !togDirection;
					timer = Random.Range (3,4);
					
					
					pointIndex = Random.Range(0,10);
				}	
			}
			
			
			// Same pattern, aimed at start4.
			if (pointIndex == 4)
			{
				Debug.Log("starting Point");
				transform.position = Vector3.MoveTowards(transform.position, start4.position,Time.deltaTime * step);
				Quaternion rotation = Quaternion.LookRotation (start4.position - transform.position,Vector3.forward);
				rotation.x =0;
				rotation.z=0;
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, (Time.deltaTime * step));
				timer -= Time.deltaTime;
				if(timer <=0)
				{
					togDirection = !togDirection;
					timer = Random.Range (3,4);
					
					
					pointIndex = Random.Range(0,10);
				}	
			}
			
			
			// Same pattern, aimed at start5.
			if (pointIndex == 5)
			{
				Debug.Log("starting Point");
				transform.position = Vector3.MoveTowards(transform.position, start5.position,Time.deltaTime * step);
				Quaternion rotation = Quaternion.LookRotation (start5.position - transform.position,Vector3.forward);
				rotation.x =0;
				rotation.z=0;
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, (Time.deltaTime * step));
				timer -= Time.deltaTime;
				if(timer <=0)
				{
					togDirection = !togDirection;
					timer = Random.Range (3,4);
					
					
					pointIndex = Random.Range(0,10);
				}	
			}
			
			
			// Same pattern, aimed at start6.
			if (pointIndex == 6)
			{
				Debug.Log("starting Point");
				transform.position = Vector3.MoveTowards(transform.position, start6.position,Time.deltaTime * step);
				Quaternion rotation = Quaternion.LookRotation (start6.position - transform.position,Vector3.forward);
				rotation.x =0;
				rotation.z=0;
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, (Time.deltaTime * step));
				timer -= Time.deltaTime;
				if(timer <=0)
				{
					togDirection = !togDirection;
					timer = Random.Range (3,4);
					
					
					pointIndex = Random.Range(0,10);
				}	
			}
			
			// Same pattern, aimed at start7.
			if (pointIndex == 7)
			{
				Debug.Log("starting Point");
				transform.position = Vector3.MoveTowards(transform.position, start7.position,Time.deltaTime * step);
				Quaternion rotation = Quaternion.LookRotation (start7.position - transform.position,Vector3.forward);
				rotation.x =0;
				rotation.z=0;
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, (Time.deltaTime * step));
				timer -= Time.deltaTime;
				if(timer <=0)
				{
					togDirection = !togDirection;
					timer = Random.Range (3,4);
					
					
					pointIndex = Random.Range(0,10);
				}	
			}
			
			// Same pattern, aimed at start8.
			if (pointIndex == 8)
			{
				
				Debug.Log("starting Point");
				transform.position = Vector3.MoveTowards(transform.position, start8.position,Time.deltaTime * step);
				Quaternion rotation = Quaternion.LookRotation (start8.position - transform.position,Vector3.forward);
				rotation.x =0;
				rotation.z=0;
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, (Time.deltaTime * step));
				timer -= Time.deltaTime;
				if(timer <=0)
				{
					togDirection = !togDirection;
					timer = Random.Range (3,4);
					
					
					pointIndex = Random.Range(0,10);
				}	
			}
			// Same pattern, aimed at end.
			if (pointIndex == 9)
			{
				Debug.Log("starting Point");
				transform.position = Vector3.MoveTowards(transform.position, end.position,Time.deltaTime * step);
				Quaternion rotation = Quaternion.LookRotation (end.position - transform.position,Vector3.forward);
				rotation.x =0;
				rotation.z=0;
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, (Time.deltaTime * step));
				timer -= Time.deltaTime;
				if(timer <=0)
				{
					togDirection = !togDirection;
					timer = Random.Range (3,4);
					pointIndex = Random.Range(0,10);
				}	
			}
		}
	}
}
