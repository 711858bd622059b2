using UnityEngine;

public class tempScript : MonoBehaviour {

	public GUIStyle temp;
	public Rect tempR;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnGUI()
	{
		if(GUI.Button(tempR,"Load Level 2",temp))
			Application.LoadLevel(1);
	}
}
