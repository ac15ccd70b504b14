using UnityEngine;

/// <summary>
/// The garage's turntable: turns the car shown in the garage about its vertical axis by the extra
/// turning speed that the player's swipes give, each frame.
/// </summary>
public class GarageRotation : MonoBehaviour
{
	public static float extraSpeed;

	void Update()
	{
		CurrentCar.transform.rotation = Quaternion.AngleAxis(extraSpeed, Vector3.up) * CurrentCar.transform.rotation;
	}
}
