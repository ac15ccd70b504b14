using UnityEngine;

/// <summary>
/// Tilt steering for the ACCEL control mode: horizontalinput runs from -1 (full left) to 1 (full right).
/// </summary>
public class AccleSteering : SingletonBehaviour<AccleSteering>
{
	public float horizontalinput;
}
