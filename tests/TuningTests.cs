/*
 * The tests tap tuning buttons in the garage and check the current car's stats, their bounds, and
 * that the stats are saved per car across a restart.
 */
using UnityEngine;
using Xunit;

public class TuningTests
{
	[Fact]
	public void IncreaseMovesTheCarsStatByAStepAndItIsSavedForThatCar()
	{
		Scene scene = Play.Start();
		scene.Tap("Garage");
		Assert.Equal(10f, CurrentCar.carControl.motorMax, 3);

		scene.Tap("Motor +");

		// One step is a fifteenth of the starting 10, so the value becomes 10 + 10/15.
		Assert.Equal(10f + 10f / 15f, CurrentCar.carControl.motorMax, 3);
		scene = Play.Restart();
		Assert.Equal(10f + 10f / 15f, CurrentCar.carControl.motorMax, 3);
		scene.Tap("Garage");
		scene.Tap("Next Car");
		Assert.Equal(10f, CurrentCar.carControl.motorMax, 3);
	}

	[Fact]
	public void StatsStayWithinTheirRangeAndResetBringsBackTheDefaults()
	{
		Scene scene = Play.Start();
		scene.Tap("Garage");
		for (int i = 0; i < 12; i++)
		{
			scene.Tap("SteerMax +");
			scene.Tap("NegativeComber -");
		}
		CarControl control = CurrentCar.carControl;
		// Twelve taps pass both bounds: steerMax stops at 80 and Negatyw at 0. A single tap down
		// then shows a step of 2.
		Assert.Equal(80f, control.steerMax, 3);
		Assert.Equal(0f, control.Negatyw, 3);

		scene.Tap("SteerMax -");
		Assert.Equal(78f, control.steerMax, 3);

		scene.Tap("Reset Tuning");
		Assert.Equal(70f, control.steerMax, 3);
		Assert.Equal(2f, control.Negatyw, 3);
		Play.Restart();
		Assert.Equal(70f, CurrentCar.carControl.steerMax, 3);
		Assert.Equal(2f, CurrentCar.carControl.Negatyw, 3);
	}
}
