// Stand-in for the touch-controls package: a controller holding sticks and zones whose touch state
// the host sets; the getters that testdamage.cs calls work from that state.
using System;
using UnityEngine;

/// <summary>
/// The sticks and zones of the on-screen controls, by index.
/// </summary>
public class TouchController : MonoBehaviour
{
	public TouchStick[] sticks = new TouchStick[0];
	public TouchZone[] zones = new TouchZone[0];

	public TouchStick GetStick(int id)
	{
		return sticks[id];
	}

	public TouchZone GetZone(int id)
	{
		return zones[id];
	}
}

/// <summary>
/// A thumb stick: whether it is held and its offset, each axis from -1 to 1.
/// </summary>
public class TouchStick
{
	public enum StickDir { Neutral, U, UR, R, DR, D, DL, L, UL }

	public bool pressed;
	public Vector2 vec;

	public bool Pressed() { return pressed; }
	public Vector2 GetVec() { return vec; }
	public float GetTilt() { return Math.Min(1, (float)Math.Sqrt(vec.x * vec.x + vec.y * vec.y)); }
	// Degrees clockwise from up.
	public float GetAngle() { return (float)((Math.Atan2(vec.x, vec.y) * 180 / Math.PI + 360) % 360); }
	public StickDir GetDigitalDir() { return GetTilt() < 0.5f ? StickDir.Neutral : (StickDir)(1 + (int)Math.Round(GetAngle() / 45) % 8); }
	// The stick's offset on the ground plane.
	public Vector3 GetVec3d() { return new Vector3(vec.x, 0, vec.y); }
}

/// <summary>
/// A touch area: its press and tap flags for this frame and the touch's positions.
/// </summary>
public class TouchZone
{
	public bool uniPressed, justUniPressed, justTapped, justDoubleTapped;
	public float touchDuration;
	public Vector2 startPos, pos, tapPos;

	public bool UniPressed() { return uniPressed; }
	public bool JustUniPressed() { return justUniPressed; }
	public bool JustTapped() { return justTapped; }
	public bool JustDoubleTapped() { return justDoubleTapped; }
	public float GetMultiTouchDuration() { return touchDuration; }
	public Vector2 GetMultiPos() { return pos; }
	public Vector2 GetUniStartPos() { return startPos; }
	public Vector2 GetTapPos() { return tapPos; }

	public Vector2 GetMultiDragDelta(bool truncated = false)
	{
		Vector2 delta = new Vector2(pos.x - startPos.x, pos.y - startPos.y);
		return truncated ? new Vector2((int)delta.x, (int)delta.y) : delta;
	}
}
