/*
 * Draws a portrait box and a health bar box, and treats the bar's drawn width as the player's
 * remaining health. When the width shrinks to 1 or less, it messages the object named masterObject
 * every frame to trigger game over.
 */
using UnityEngine;

public class health : MonoBehaviour {
	public int MaxHealth = 100;
	public int CurHealth = 100;
	
	public GUIStyle PlayercurhealthplaceH;
	public GUIStyle Playercurhealthtext;
	public float HealthBarLength;
	public GUIStyle healthBarS;
	public Rect healthBarR;
	public float width;

	public GUIStyle imageS;
	public Rect imageR;
	public static bool complete;
 	private float native_width = 1280;
	private float native_height= 800;

	public bool healthbar;
	void Start()
	{
		HealthBarLength=200;
		healthbar = true;
	}
	void OnGUI()
	{
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));	

		GUI.Box(imageR,"",imageS);
		GUI.Box (healthBarR,"",healthBarS);
	}

	public void AdjustCurrentHealth(int Adj)
	{
		CurHealth += Adj;	
		if(CurHealth<0)
		CurHealth=0;	
		
		if(CurHealth > MaxHealth)
		CurHealth = MaxHealth;	
				
		if(MaxHealth < 1)
		MaxHealth=1;
	
		// The clamps above keep CurHealth within 0..MaxHealth and MaxHealth at least 1, so this
		// divide never hits zero; for example, 50 of 100 gives a length of 100.
		HealthBarLength = 200 * (CurHealth / (float)MaxHealth);
	}

	public void Update()
	{
		AdjustCurrentHealth(0);
		if (healthBarR.width <= 1 )
		{
			GameObject.Find("masterObject").SendMessage("playerhealth",SendMessageOptions.DontRequireReceiver);
		}
	}

	void Apply_Damage(){
		healthBarR.width -= 0.6f;
	}
	
	
}
