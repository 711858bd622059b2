using UnityEngine;
using RAIN.BehaviorTrees;
using RAIN.Action;
using RAIN.Core;

/// <summary>
/// Target, speed and step are only held as Inspector fields; no movement happens here.
/// </summary>
public class movementForward : MonoBehaviour 
{
	public Transform Target;
	public float speed;

	public int step;
	

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
