/*
 * Chases the object named targ across the ground plane, keeping its own height, and attacks once
 * it is within 2 units. While attacking, a timer sends Apply_Damage to the target's root object
 * every 2 seconds. Nothing runs once zombiedie reports dead.
 */
using UnityEngine;

public class zombieScript : MonoBehaviour
{
	
	public Transform target;
	
    public int step = 1;   
    public float distance;
	private float AttackTimer;
	public GameObject Zom;
	
	
    void Start ()
    {
        AttackTimer = 2;
        target = GameObject.Find("targ").transform;
    }
	
    void Update()
    {
		
		// This needs a zombiedie on the same object; without one, this line throws.
		if(!gameObject.GetComponent<zombiedie>().dead)
		{
		   distance = Vector3.Distance(transform.position, target.position);
		
             if(distance > 2)
	         {
                transform.LookAt (target.position);	
		
                transform.position = Vector3.MoveTowards (transform.position, new Vector3(target.position.x, transform.position.y,target.position.z), Time.deltaTime * step);
		
                Debug.Log ("distance");
		        Zom.animation.Play ("walk");
	         }
		
	       else if(distance <= 3)
	           {
		          // The timer keeps its value when the zombie leaves range, so a later attack
		          // resumes the countdown.
		          AttackTimer -= Time.deltaTime;
		          Zom.animation.Play ("Attack1");
		        if(AttackTimer <= 0)
		        {
			      target.root.gameObject.SendMessage("Apply_Damage", SendMessageOptions.DontRequireReceiver);
			
			      AttackTimer = 2;
		      }
		
		      transform.LookAt (target.position);
	       }
		}
    }
	
}
