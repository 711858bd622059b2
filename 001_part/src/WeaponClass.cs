/*
 * Serializable data with no behaviour, holding a weapon's fire rate, power, ammunition counts,
 * muzzle renderer, sound, bullet icons and aim offset for other scripts to use.
 */
using UnityEngine;

[System.Serializable]
public class WeaponClass
{
	public bool firearms;
	
	//weapon Attributes
	public float fireRate;
	public int bulletperClip;
	public int WeaponPower;
	
	//GFX
	public Renderer Muzzle;

	//audio
	public AudioClip shootSound;
	public Texture[] WeaponBulletGUI;

	//weaponClip
	public int MaxNbrClip;
	public float  NbClip;
	public int bulletleft;
	
	//for internal use-----------
	public float nextFireTime =0f;
	public float bulletinMagasine = 0;
	
	//for Aiming position
	public Vector3 AimPosition = new Vector3(-0.1615f,-0.044f,-0.45f);
	public float AimAngle=358.5694f;

}
