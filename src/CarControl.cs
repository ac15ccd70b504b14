using UnityEngine;

/// <summary>
/// The car's driving controls: the inputs, the measured forward speed, and the tuning that the car
/// stats (carStat) write.
/// </summary>
public class CarControl : MonoBehaviour
{
	public float motorInput;
	public float handbrakeInput;
	public float steerInput;
	public float forwardSpeed;

	public float steerMax;
	public float motorMax;
	public float brakeForceFactor;
	public float rearSidewaysGrip;
	public float frontSidewaysGrip;
	/// <summary>
	/// Negative camber of the wheels.
	/// </summary>
	public float Negatyw;
	public float AxisWidth;

	/// <summary>
	/// Called after Negatyw or AxisWidth changes. The car has no axle objects of its own here, so the
	/// new camber and width are simply the values held above.
	/// </summary>
	public void UpdateAxis()
	{
	}
}
