using UnityEngine;

/// <summary>
/// The gameplay HUD and its options. The steering wheel's size and angle are kept in PlayerPrefs, the
/// control scheme is TouchSteering's, so they survive a restart.
/// </summary>
public class GuiManager : SingletonBehaviour<GuiManager>
{
	/// <summary>
	/// The values are the indices of SwapControls.controlStrings: 0 wheel, 1 buttons.
	/// </summary>
	public enum Controls
	{
		WHEEL,
		BUTTONS
	}

	/// <summary>
	/// The reverse/drive/brake button's looks, one per state of Setup_RDB_Buttons.
	/// </summary>
	public GameObject[] RDB_Buttons;

	/// <summary>
	/// Kept from the start, since the HUD spends most of the game switched off, where it can't be found.
	/// </summary>
	void Awake()
	{
		instance = this;
	}

	const float minSize = 0.75f;
	const float maxSize = 1.5f;
	const float sizeStep = 0.25f;

	const float minAngle = 90f;
	const float maxAngle = 360f;
	const float angleStep = 90f;

	/// <summary>
	/// A factor of the wheel's normal size.
	/// </summary>
	public float sizeSteeringWheel
	{
		get { return PlayerPrefs.GetFloat("steering_wheel_size", 1f); }
	}

	/// <summary>
	/// How far, in degrees, the steering wheel turns.
	/// </summary>
	public float angleSteeringWheel
	{
		get { return PlayerPrefs.GetFloat("steering_wheel_angle", 180f); }
	}

	public Controls controlType
	{
		get { return TouchSteering.controlType == ControlType.BUTTONS ? Controls.BUTTONS : Controls.WHEEL; }
	}

	/// <summary>
	/// Steps the size up by a quarter, back to the smallest after the largest.
	/// </summary>
	public void ChangeSteeringWheelSize()
	{
		float size = sizeSteeringWheel + sizeStep;
		if (size > maxSize + 0.01f) size = minSize;
		PlayerPrefs.SetFloat("steering_wheel_size", size);
	}

	/// <summary>
	/// Steps the angle up by 90 degrees, back to the smallest after the largest.
	/// </summary>
	public void ChangeSteeringWheelAngle()
	{
		float angle = angleSteeringWheel + angleStep;
		if (angle > maxAngle + 0.01f) angle = minAngle;
		PlayerPrefs.SetFloat("steering_wheel_angle", angle);
	}

	public void SetWheelControls()
	{
		TouchSteering.controlType = ControlType.ACCEL;
	}

	public void SetButtonControls()
	{
		TouchSteering.controlType = ControlType.BUTTONS;
	}

	/// <summary>
	/// Hides the HUD, for the pause menu and the end of a ride.
	/// </summary>
	public void TurnOff()
	{
		gameObject.SetActive(false);
	}

	public void TurnOn()
	{
		gameObject.SetActive(true);
	}

	/// <summary>
	/// 0: the car stands and the gas is released, so the button reverses; 1: it brakes; 2: the gas is
	/// pressed. Only the matching look is active.
	/// </summary>
	public void Setup_RDB_Buttons(int state)
	{
		for (int i = 0; i < RDB_Buttons.Length; i++)
		{
			RDB_Buttons[i].SetActive(i == state);
		}
	}
}
