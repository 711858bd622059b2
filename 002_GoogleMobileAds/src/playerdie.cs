/*
 * Holds inspector fields; Start only sets health to 100, dead to true and abcd to false.
 */
using UnityEngine;


public class playerdie : MonoBehaviour
{
	public int health;
	public Transform target;

	public float distance;
	public bool dead;
	public bool abcd;
	
	void Start()
	{
		health = 100;
		dead = true;
		abcd = false;
	}
	
	void Update()
	{
	}
	
	
	void OnGUI()
	{
	}
}
