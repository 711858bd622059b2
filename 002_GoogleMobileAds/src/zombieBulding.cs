/*
 * Moves a zombie along a three-point escape route: it walks toward target1 until within 0.7 units,
 * crawls onto target2, and is then destroyed after reporting one escape to masterObject. point1
 * and point2 latch each stage so that none repeats, and step, which zombiedie sets, is the speed
 * in units per second.
 */
using UnityEngine;

public class zombieBulding : MonoBehaviour
{

	
	public Transform target1;
    public Transform target2;
	public Transform target3;
	
    public int step = 1;   
    public float distance;
	
    public bool point1;
    public bool point2 ;
	public GameObject Zom;
	public int counter;
	
	
	public GUIStyle backS;
	public Rect backR;
	
	public GUIStyle MainMenuS;
	public Rect MainMenuR;
	
	public GUIStyle RestartS; 
	public Rect RestartR;
	
	
	public bool abcd;
	
	
	private float native_width = 1280; 
	private float native_height = 800; 
	
    void Start ()
    {
        counter = 0;
		
		abcd = false;
    }
	
    void Update()
    {
		// A dead zombie lies still for zombiedie's death animation and never escapes.
		if(GetComponent<zombiedie>() && GetComponent<zombiedie>().dead)
			return;
		distance = Vector3.Distance(transform.position, target1.position);
		Debug.Log ("distance");
		if(distance > .7 && !point1)
		{
        transform.LookAt(target1.position);	
		
       transform.position = Vector3.MoveTowards (transform.position, target1.position, Time.deltaTime * step);
		
		Zom.animation.Play ("walk");
		}
		// Once set, point1 stays true, so the walk branch never resumes.
		if (distance <= .7)
		{
			point1 = true;
		}
		
		
		if(point1 && !point2)
		{
			transform.LookAt (target2.position);
			transform.position = Vector3.MoveTowards (transform.position, target2.position, Time.deltaTime * step);
			Zom.animation.Play ("crawl");
		}
		// Vector3 equality is approximate, and MoveTowards lands exactly on target2 once a frame's
		// move covers the gap, for example 2 × 0.02 = 0.04 units.
		if (transform.position == target2.position)
		{
			point2 = true;
		}
		
		if(point2)
		{
			counter++;
			transform.LookAt (target3.position);	
			transform.position = Vector3.MoveTowards (transform.position, target3.position, Time.deltaTime * step);
			// Destroy waits until the end of the frame, so the message below is still sent, and
			// abcd limits it to one send.
			Destroy (gameObject);
			
			if(!abcd)
			{
				GameObject.Find ("masterObject").SendMessage ("escapeZombies", SendMessageOptions.DontRequireReceiver);
				
				abcd = true;
			}
		}
		
    }
	
}
