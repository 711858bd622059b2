using UnityEngine;

public class spawn : MonoBehaviour {

	void Start () {
		// The Marine prefab must exist under Resources/_prefabs, or Load returns null and
		// Instantiate throws.
		Instantiate(Resources.Load("_prefabs/Marine",typeof(GameObject)), transform.position, transform.rotation	);
	}
	
	void Update () {
		
	}
}
