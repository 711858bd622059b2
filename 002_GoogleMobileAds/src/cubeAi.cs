using UnityEngine;

/// <summary>
/// Holds a speed value that this class itself never reads.
/// </summary>
public class cubeAi : MonoBehaviour {
	
	public float speed; 
	
	// Use this for initialization
	void Start () {
	// The value set in Start replaces any value set in the Inspector.
	speed = 3.0f;
	}
	
	// Update is called once per frame
	void Update () {
		
		}
}
