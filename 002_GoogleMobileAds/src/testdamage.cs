/*
 * Each Update polls an assigned TouchController for its walk stick and five touch zones. When a
 * control is pressed, tapped or double-tapped, it reads that control's position, drag or direction
 * into locals, and nothing is kept between frames.
 */
using UnityEngine;

public class testdamage : MonoBehaviour
{
	/// <summary>
	/// These are the indices given to GetStick and GetZone, so each constant picks which control a
	/// name refers to.
	/// </summary>
	public const int STICK_WALK = 0;
	
	public const int ZONE_FIRE = 0;
	public const int ZONE_RELOAD = 1;
	public const int ZONE_WEAPONCHANGE = 2;
	public const int ZONE_AIM = 3;
	public const int ZONE_PAUSE = 4;
	
	public TouchController ctrl;
	
	void Update()
	{
		// With no controller assigned, Update does nothing.
		if (ctrl != null)
		{
			TouchStick stick = ctrl.GetStick(STICK_WALK);
			TouchZone fire = ctrl.GetZone(ZONE_FIRE);
			TouchZone reload = ctrl.GetZone(ZONE_RELOAD);
			TouchZone weaponchange = ctrl.GetZone(ZONE_WEAPONCHANGE);
			TouchZone aim = ctrl.GetZone(ZONE_AIM);
			TouchZone pause = ctrl.GetZone(ZONE_PAUSE);
			
			if (stick.Pressed())
			{
				Vector2 dirVec = stick.GetVec();
				float dirTilt = stick.GetTilt();
				float dirAngle = stick.GetAngle();
				TouchStick.StickDir digDir = stick.GetDigitalDir();

				Vector3 dirVec3dZplane = stick.GetVec3d();
			}
			
			if (fire.UniPressed())
			{
				float dur = fire.GetMultiTouchDuration();
				Vector2 multiPos = fire.GetMultiPos();
				Vector2 dragDelta = fire.GetMultiDragDelta();
				Vector2 dragDeltaTrunc = fire.GetMultiDragDelta(true);
			}
			
			if (reload.JustUniPressed())
			{
				Vector2 startPos = reload.GetUniStartPos();
			}
			// The press start and the tap are checked separately, so both can be read in one
			// frame.
			if (reload.JustTapped())
			{
				Vector2 pos = reload.GetTapPos();
			}
			
			if (weaponchange.JustUniPressed())
			{
				Vector2 startPos = weaponchange.GetUniStartPos();
			}
			
			if (aim.UniPressed())
			{
				float dur = aim.GetMultiTouchDuration();
				Vector2 multiPos = aim.GetMultiPos();
				Vector2 dragDelta = aim.GetMultiDragDelta();
				Vector2 dragDeltaTrunc = aim.GetMultiDragDelta(true);
			}
			
			if (aim.JustDoubleTapped())
			{
				Vector2 pos = aim.GetTapPos();
			}
			
			if (pause.JustUniPressed())
			{
				Vector2 startPos = pause.GetUniStartPos();
			}
		}
	}
	
}
