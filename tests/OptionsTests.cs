/*
 * Taps the option buttons and checks their labels, the settings they change and what PlayerPrefs
 * brings back after Play.Restart. Options taps Options and waits half a second before it returns
 * the scene, so labels that change over time have settled when they are read.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class OptionsTests
{
	static Scene Options(Scene scene)
	{
		scene.Tap("Options");
		scene.Wait(0.5f);
		return scene;
	}

	[Fact]
	public void EachOptionChangesItsLabelIsSavedAndShownAgainAfterARestart()
	{
		Scene scene = Options(Play.Start());
		GameObject details = scene.Find("Details");
		Assert.Contains("MUSIC: on   [Music]", scene.Screen());
		// One tap on each, from the defaults: music turns off, gfx goes to low, control to
		// buttons, the wheel to 270 and 125%, the view moves to the front, and More opens the list
		// with Credits.
		foreach (string option in new[] { "Music", "Gfx", "Control", "Swap Controls", "Wheel Angle", "Wheel Size", "View", "More" })
			scene.Tap(option);
		scene.Wait(0.5f);
		string[] chosen = { "MUSIC: off   [Music]", "GFX: low   [Gfx]", "CONTROL: buttons   [Control]", "270   [Wheel Angle]", "125%   [Wheel Size]" };
		List<string> screen = scene.Screen();
		foreach (string line in chosen)
			Assert.Contains(line, screen);
		Assert.Contains("CREDITS   [Credits]", screen);
		Assert.True(SoundManager.Instance.music.mute);
		Assert.False(details.activeSelf);
		// The View tap moved the preview camera to the front view's position.
		Assert.Equal(scene.Find("Front View").transform.position, scene.Find("Preview Camera").transform.position);

		// After the restart the changed options are read back, but the More list is closed again,
		// and the low gfx hides the first detail object.
		scene = Options(Play.Restart());
		screen = scene.Screen();
		foreach (string line in chosen)
			Assert.Contains(line, screen);
		Assert.Contains("BUTTONS   [Swap Controls]", screen);
		Assert.DoesNotContain("CREDITS   [Credits]", screen);
		Assert.True(SoundManager.Instance.music.mute);
		Assert.False(PerformaceCheck.Instance.details[0].activeSelf);
	}

	[Fact]
	public void GfxAndTheWheelCycleThroughTheirStepsAndWrapAround()
	{
		Scene scene = Options(Play.Start());
		GameObject details = scene.Find("Details");
		// Each array is ordered from the first tap on, so its fourth entry is the starting value,
		// and four taps bring each option back to it.
		string[] gfx = { "low", "high", "ultra", "auto" };
		string[] angle = { "270", "360", "90", "180" };
		string[] size = { "125%", "150%", "75%", "100%" };
		for (int i = 0; i < 4; i++)
		{
			scene.Tap("Gfx");
			scene.Tap("Wheel Angle");
			scene.Tap("Wheel Size");
			Assert.Equal("GFX: " + gfx[i], scene.Find("Gfx").GetComponent<TextMesh>().text);
			// The details stay shown at every gfx step except low.
			Assert.Equal(i != 0, details.activeSelf);
			Assert.Equal(angle[i], scene.Find("Wheel Angle").GetComponent<TextMesh>().text);
			Assert.Equal(size[i], scene.Find("Wheel Size").GetComponent<TextMesh>().text);
		}
		// After the full cycle the gfx is back to auto, which is saved as 0.
		Assert.Equal(0, PlayerPrefs.GetInt("gfx_mode", -1));
	}

	[Fact]
	public void SwapControlsSetsTheRidesControlsAndControlChooseModeReadsIt()
	{
		Scene scene = Options(Play.Start());
		// By default the ride uses tilt with the steering wheel shown. Swapping turns the controls
		// to buttons, hides the wheel and shows the turn buttons.
		Assert.Equal(ControlType.ACCEL, TouchSteering.controlType);
		Assert.True(TouchSteering.Instance.steeringWheel.gameObject.activeSelf);

		scene.Tap("Swap Controls");
		Assert.Equal(ControlType.BUTTONS, TouchSteering.controlType);
		Assert.False(TouchSteering.Instance.steeringWheel.gameObject.activeSelf);
		Assert.True(TouchSteering.Instance.turnLeftButton.gameObject.activeSelf);

		scene = Options(Play.Restart());
		Assert.Contains("CONTROL: buttons   [Control]", scene.Screen());
		// After the restart the saved buttons choice shows. One Control tap goes back to accel,
		// and GuiManager's control type is then WHEEL.
		scene.Tap("Control");
		Assert.Equal(ControlType.ACCEL, TouchSteering.controlType);
		Assert.Contains("CONTROL: accel   [Control]", scene.Screen());
		Assert.Equal(GuiManager.Controls.WHEEL, GuiManager.Instance.controlType);
	}

	[Fact]
	public void TheCameraPadsChoiceIsKeptAfterARestart()
	{
		Scene scene = Options(Play.Start());
		// Holding the pad for half a second sets a non-zero camera goal, which survives the
		// restart. A single tap on the pad sets the goal back to zero.
		scene.Hold("Camera Pad", 0.5f);
		Vector3 chosen = CameraChanger.cursor_goal;
		Assert.NotEqual(Vector3.zero, chosen);
		scene.Tap("Options Back");

		scene = Options(Play.Restart());
		Assert.Equal(chosen, CameraChanger.cursor_goal);
		scene.Tap("Camera Pad");
		Assert.Equal(Vector3.zero, CameraChanger.cursor_goal);
	}
}
