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
	/// Makes the current car visible.
	/// </summary>
	public void ShowPlayer()
	{
		CurrentCar.gameObject.SetActive(true);
	}
}
