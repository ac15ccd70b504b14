using UnityEngine;

/// <summary>
/// Tilt steering for the ACCEL control mode: horizontalinput runs from -1 (full left) to 1 (full right).
/// </summary>
public class AccleSteering : SingletonBehaviour<AccleSteering>
{
	public float horizontalinput;

	/// <summary>
	/// The device's sideways tilt, read every frame.
	/// </summary>
	void Update()
	{
		horizontalinput = Mathf.Clamp(Input.acceleration.x, -1f, 1f);
	}
}
