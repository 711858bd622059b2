// Stand-in for the FPS controller package: only the pause state and gyro switch that PauseJS.cs
// reads, which the host sets.
using UnityEngine;

/// <summary>
/// The FPS controller component, holding its control settings.
/// </summary>
public class MSPFps_JS : MonoBehaviour
{
	public MSPControl MSPControl = new MSPControl();
}

/// <summary>
/// Whether the controller is paused, and its gyro behaviour.
/// </summary>
public class MSPControl
{
	public bool PauseStatus;
	public Behaviour Gyro;
}
