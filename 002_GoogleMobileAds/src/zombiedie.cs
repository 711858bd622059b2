/*
 * Counts hits on a zombie through DIE. After two hits it is marked dead, then falls, plays death1,
 * is destroyed after 2 seconds and sends IncScore to masterObject once.
 */
using UnityEngine;
public class zombiedie : MonoBehaviour
{
	public int health;
	public bool dead;
	public GameObject Zom;
	
	
	public bool abcd;
	
	
	
	public int killed;
	
	
	void Start ()
	{
		health = 0;
	}
	
	void Update()
	{
		if (dead)
		{
			rigidbody.useGravity = true;
			Destroy(this.gameObject, 2);
			Zom.animation.Play ("death1");
			if(!abcd)
			{
				GameObject.Find ("masterObject").SendMessage ("IncScore", SendMessageOptions.DontRequireReceiver);
				abcd = true;
			}
		}
		else if(health <= 0)
		{
		// This branch runs only at health 0, and either zombieScript or zombieBulding must be
		// present or the call throws.
		if(GetComponent<zombieScript>())
			{
		    GetComponent<zombieScript>().step = 2;
			}
			else
			{
				GetComponent<zombieBulding>().step = 2;
			}
		}
		
		
		else if(health >= 2)
		{
			dead = true;
		}
		
	
	}
    void DIE ()
	{
		health += 1;
	}

}
