/*
 * Draws a centred "Menu" button only while paused; clicking disables any gyro, then loads the demo
 * scene.
 */
using UnityEngine;

[System.Serializable]
public class PauseJS : MonoBehaviour 
{
	public MSPFps_JS Msp; // referance for MSPFps_JS script
	
	void OnGUI () 
	{
		if (Msp.MSPControl.PauseStatus && GUI.Button(new Rect(Screen.width/5,Screen.height/2-Screen.height/20, Screen.width/5*3, Screen.height/10), "Menu")) 
		{
			if(Msp.MSPControl.Gyro != null)
				Msp.MSPControl.Gyro.enabled = false; 
			Application.LoadLevel ("demoPkg");
		}
	
	}
}	
