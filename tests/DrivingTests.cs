/*
 * Drives a ride of level 1-1 through the touch and tilt controls and checks what reaches
 * TouchSteering, the current car's CarControl and CarSound, CarMain and the screen; one more test
 * checks the input locks on the main menu. Ride brings each test to a running ride and can first
 * switch the control setting to buttons. Press and PressPedal put one stationary touch on a point
 * of a control and step one frame, so each call is one frame of a held finger. The tests read the
 * shared singletons, such as TouchSteering.Instance and CurrentCar, once Ride has returned.
 */
using UnityEngine;
using Xunit;

public class DrivingTests
{
	/// <summary>
	/// Starts a fresh game and taps through to a running ride of level 1-1. With buttons set, it
	/// first opens the options and taps Control once, which switches the controls from tilt to
	/// buttons before the ride starts.
	/// </summary>
	static Scene Ride(bool buttons)
	{
		Scene scene = Play.Start();
		if (buttons)
		{
			scene.Tap("Options");
			scene.Tap("Control");
			scene.Tap("Options Back");
		}
		scene.Tap("Play");
		scene.Tap("Level 1-1");
		scene.Tap("Start");
		return scene;
	}

	/// <summary>
	/// One frame with a finger on the point of the pedal at that local height (-0.5 bottom, 0.5 top).
	/// </summary>
	static void PressPedal(float y)
	{
		Press(TouchSteering.Instance.gasPedal, y);
	}

	/// <summary>
	/// Maps the local point (0, y, 0) to world space and then to screen pixels, so the touch lands
	/// on the control wherever the camera stands. The touch counts only for the single step that
	/// follows: a later step with no new touch reads as no finger.
	/// </summary>
	static void Press(Transform control, float y)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(control.TransformPoint(new Vector3(0f, y, 0f)));
		Input.SetTouches(new Touch(0, new Vector2(p.x, p.y), TouchPhase.Stationary));
		EngineLoop.Step();
	}

	[Fact]
	public void InButtonModeTheArrowStripSteersAndTheBrakeButtonReversesAStoppedCar()
	{
		Scene scene = Ride(true);
		TouchSteering steering = TouchSteering.Instance;

		// Arrow Max and Arrow Min steer opposite ways, and each hold must move both the touch
		// value and the car's own steer input past ±0.3.
		scene.Hold("Arrow Max", 0.5f);
		Assert.True(steering.steerValue > 0.3f);
		Assert.True(CurrentCar.carControl.steerInput > 0.3f);
		scene.Hold("Arrow Min", 0.5f);
		Assert.True(steering.steerValue < -0.3f);

		Assert.False(CarMain.Instance.reverse);
		// The car has not moved since the start, so the brake button puts it into reverse instead
		// of braking.
		scene.Tap("Reverse Or Brake");
		Assert.True(CarMain.Instance.reverse);
		Assert.Contains("REVERSE   [RDB Reverse]", scene.Screen());
		Assert.Null(EngineLoop.LastException);
	}

	[Fact]
	public void GasFollowsTheFingerBetweenThePedalsEndsAndBeyondTheTopAddsTheHandbrake()
	{
		Scene scene = Ride(false);
		TouchSteering steering = TouchSteering.Instance;
		scene.Tap("Reverse Or Brake");
		Assert.True(CarMain.Instance.reverse);

		// Starting below any gas value means the first press only has to give some gas; each
		// higher finger must then give strictly more gas and no handbrake.
		float last = -1f;
		foreach (float y in new[] { -0.45f, -0.2f, 0.05f, 0.25f })
		{
			PressPedal(y);
			Assert.True(steering.gasValue > last);
			Assert.Equal(0f, steering.handBreakValue);
			last = steering.gasValue;
		}
		Assert.True(last > 0.95f);
		// Pressing the gas takes the car out of the reverse set above.
		Assert.False(CarMain.Instance.reverse);
		Assert.Contains("HANDBRAKE   [RDB Handbrake]", scene.Screen());

		// Past the point where gas tops out, the gas stays at 1, the handbrake joins it, and the
		// fingerprint marker is drawn within 0.3 world units of the finger.
		PressPedal(0.45f);
		Assert.Equal(1f, steering.gasValue);
		Assert.Equal(1f, steering.handBreakValue);
		Assert.True(Vector3.Distance(steering.gasPedal.TransformPoint(new Vector3(0f, 0.45f, 0f)), steering.gasPedal_fingerPrint.transform.position) < 0.3f);

		// No finger, no gas.
		EngineLoop.Step();
		Assert.Equal(0f, steering.gasValue);
	}

	[Fact]
	public void InARideTheTiltAndTheFingersDriveTheCarWithItsSoundsOnUntilTheRideEnds()
	{
		Scene scene = Ride(false);
		CarControl car = CurrentCar.carControl;
		CarSound sound = CurrentCar.carSound;
		Assert.False(sound.Engine01.mute);
		Assert.True(sound.Crash01.mute);

		scene.Tilt(0.5f);
		Assert.True(car.steerInput > 0.3f);
		scene.Tilt(-0.5f);
		Assert.True(car.steerInput < -0.3f);

		Transform brake = scene.Find("Reverse Or Brake").transform;
		// Each control is held for two frames before the car's inputs are read, whereas the
		// previous test read TouchSteering's own values after one frame.
		Press(brake, 0f);
		Press(brake, 0f);
		Assert.True(car.motorInput < 0f);
		PressPedal(0.05f);
		PressPedal(0.05f);
		Assert.True(car.motorInput > 0.3f);
		Assert.True(sound.Engine02.volume > 0f);
		PressPedal(0.45f);
		PressPedal(0.45f);
		Assert.Equal(1f, car.handbrakeInput);

		// Waiting 31 seconds outlasts the timed ride: the time-out screen shows, and the engine
		// and slip sounds are muted.
		scene.Wait(31f);
		Assert.Contains("TIME OUT   [Time Out]", scene.Screen());
		Assert.True(sound.Engine01.mute);
		Assert.True(sound.Slip01.mute);
	}

	[Fact]
	public void TheBrakeButtonBrakesAMovingCarInsteadOfReversing()
	{
		Scene scene = Ride(false);
		// A forward speed of 5 makes the car count as moving, so the HUD shows BRAKE, and a tap on
		// the button leaves it out of reverse.
		CurrentCar.carControl.forwardSpeed = 5f;
		scene.Wait(0.5f);
		Assert.Contains("BRAKE   [RDB Brake]", scene.Screen());

		scene.Tap("Reverse Or Brake");
		Assert.False(CarMain.Instance.reverse);
		Assert.Contains("BRAKE   [RDB Brake]", scene.Screen());
	}

	[Fact]
	public void ATimedLockDropsTapsForItsTimeOnlyAndAPlainLockStays()
	{
		Scene scene = Play.Start();
		// While the half-second lock runs, the Play tap is dropped and the main menu stays; once
		// it has passed, the same tap reaches the start menu. LockAllItems takes no time, and a
		// full second later the Back tap is still dropped.
		KleszczInputManager.LockAllItemForTime(0.5f);
		scene.Tap("Play");
		Assert.Same(MainMenuManager.Instance.MainMenu, MainMenuManager.Instance.currentMenu);
		scene.Wait(0.5f);
		scene.Tap("Play");
		Assert.Same(MainMenuManager.Instance.StartMenu, MainMenuManager.Instance.currentMenu);

		KleszczInputManager.LockAllItems();
		scene.Wait(1f);
		scene.Tap("Start Back");
		Assert.Same(MainMenuManager.Instance.StartMenu, MainMenuManager.Instance.currentMenu);
	}
}
