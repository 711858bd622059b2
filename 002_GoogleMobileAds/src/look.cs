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
	
	/// <summary>
	/// Unity only calls the callback spelled OnAnimatorIK, so with this spelling the IK setup runs
	/// only if it is invoked some other way.
	/// </summary>
	void OnAnimatorIk()
	{
		anim.SetLayerWeight(0, 1);
		// A look target named Player must exist in the scene, or Find returns null and this line
		// throws.
		anim.SetLookAtPosition( GameObject.Find("Player").transform.position);
		anim.SetIKPositionWeight(AvatarIKGoal.RightHand, 1);
		anim.SetIKRotationWeight(AvatarIKGoal.RightHand, 1);
		anim.SetIKPosition(AvatarIKGoal.RightHand, rightObj.position);
		anim.SetIKRotation(AvatarIKGoal.RightHand, rightObj.rotation);
	}
}
