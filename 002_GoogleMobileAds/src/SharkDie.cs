using UnityEngine;

/// <summary>
/// The shark's dead flag, set by DIE; sharkMove stops once it is set.
/// </summary>
public class SharkDie : MonoBehaviour {

	public bool dead = false;

	public void DIE () {
		
		dead = true;
		
	}
}
