using UnityEngine;

/// <summary>
/// The player's car as a whole.
/// </summary>
public class CarMain : SingletonBehaviour<CarMain>
{
	/// <summary>
	/// The car moving by itself in the menu, and held by the brake; both are cleared when a ride starts.
	/// </summary>
	public static bool inMenuCarMove;
	public static bool constantBrake;

	/// <summary>
	/// True while the car drives backwards; TouchSteering sets it.
	/// </summary>
	public bool reverse;

	/// <summary>
	/// Puts the car back into forward drive, as a touch on the gas pedal does.
	/// </summary>
	public void Gas()
	{
		reverse = false;
	}

	/// <summary>
	/// Hands the touch controls to the current car on every frame of a ride; in reverse the gas drives
	/// it backwards.
	/// </summary>
	void Update()
	{
		if (!GameplayManager.Instance.gameplayOn) return;
		CarControl control = CurrentCar.carControl;
		control.motorInput = reverse ? -TouchSteering.Instance.gasValue : TouchSteering.Instance.gasValue;
		control.handbrakeInput = TouchSteering.Instance.handBreakValue;
		control.steerInput = TouchSteering.Instance.steerValue;
	}

	/// <summary>
	/// Makes the current car visible.
	/// </summary>
	public void ShowPlayer()
	{
		CurrentCar.gameObject.SetActive(true);
	}
}
