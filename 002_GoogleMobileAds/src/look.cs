/*
 * Drives Animator IK: the head looks toward the object named Player, and the right hand is pinned
 * to rightObj's position and rotation.
 */
using UnityEngine;

public class look : MonoBehaviour {
	
	private Animator anim;
	public Transform rightObj;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnAnimatorIK(int layerIndex)
	{
		anim.SetLayerWeight(0, 1);
		// Player is looked up by name on every IK pass.
		anim.SetLookAtPosition( GameObject.Find("Player").transform.position);
		anim.SetIKPositionWeight(AvatarIKGoal.RightHand, 1);
		anim.SetIKRotationWeight(AvatarIKGoal.RightHand, 1);
		anim.SetIKPosition(AvatarIKGoal.RightHand, rightObj.position);
		anim.SetIKRotation(AvatarIKGoal.RightHand, rightObj.rotation);
	}
}
