/*
 * These tests ride with the bullet-time reserve: turning it on and off, its drain, its refill
 * countdown and its multipliers. They check what the screen and the saves show. Line finds a
 * screen line by the name in brackets at its end and returns null when no line has it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TimeShiftTests
{
	static void Ride(Scene scene)
	{
		scene.Tap("Play");
		scene.Tap("Level 1-1");
		scene.Tap("Start");
	}

	static string Line(Scene scene, string name)
	{
		return scene.Screen().Find(l => l.EndsWith("[" + name + "]"));
	}

	[Fact]
	public void BulletTimeStopsTheRideClockAndSpendsTheReserve()
	{
		Scene scene = Play.Start();
		Ride(scene);
		// A fresh save starts with a reserve of 10 s.
		Assert.Equal("BULLET TIME: 10.0000   [Time Shift Text]", Line(scene, "Time Shift Text"));

		scene.Tap("Time Shift");
		scene.Wait(4f);
		Assert.True(TimeControler.timeShiftOn);
		// The ride clock stays at its start while bullet time is on.
		Assert.True(Timer.Instance.time < 0.01f);
		Assert.StartsWith("BULLET TIME: 5.", Line(scene, "Time Shift Text"));
		TimeShiftSign sign = (TimeShiftSign)UnityEngine.Object.FindObjectOfType(typeof(TimeShiftSign));
		// The sign shows the spent share of the 10 s reserve.
		Assert.Equal(1f - TimeControler.timeShift / 10f, sign.meshSpot.time, 3);
		// The refill has started counting down its ten minutes: 9 whole minutes are left.
		Assert.Equal("9   [Refill Minutes]", Line(scene, "Refill Minutes"));

		scene.Tap("Time Shift");
		scene.Wait(3f);
		Assert.False(TimeControler.timeShiftOn);
		// Once bullet time is off, 3 s of the 30 s race run: 3 / 30 = 0.1.
		Assert.Equal(0.1f, Timer.Instance.time, 1);
		Assert.StartsWith("BULLET TIME: 5.", Line(scene, "Time Shift Text"));
	}

	[Fact]
	public void TheClockStandsStillForAQuarterOfTheRaceAtMost()
	{
		Scene scene = Play.Start();
		Ride(scene);
		scene.Tap("Time Shift");
		scene.Wait(9f);
		// 7.5 s of the 30 s race frozen, then 1.5 s run while the reserve drains on.
		Assert.True(TimeControler.timeShiftOn);
		Assert.InRange(Timer.Instance.time, 1.5f / 30f, 2f / 30f);
		Assert.Equal(1f, TimeControler.timeShift, 0);
	}

	[Fact]
	public void BulletTimeTogglesOnlyWhileSteeringAndEndsWithTheRideSaved()
	{
		Scene scene = Play.Start();
		Ride(scene);
		GameplayManager.Instance.TurnOffStearing();
		scene.Tap("Time Shift");
		// Without steering, the tap does not turn bullet time on.
		Assert.False(TimeControler.timeShiftOn);
		GameplayManager.Instance.TurnOnStearing();

		scene.Tap("Time Shift");
		scene.Wait(2f);
		scene.Tap("Pause");
		scene.Tap("Exit");
		Assert.False(TimeControler.timeShiftOn);
		float left = TimeControler.timeShift;
		// Exit turned bullet time off after 2 s of use and saved the smaller reserve. The restart
		// loads that reserve unchanged, with the refill still almost ten minutes away.
		Assert.True(left < 8.5f);

		Play.Restart();
		Assert.Equal(left, TimeControler.timeShift);
		Assert.True(TimeControler.TimeToRespawn > 590f);
	}

	[Fact]
	public void AnEmptyReserveCannotBeTurnedOnUnlessUnlimited()
	{
		Scene scene = Play.Start();
		Ride(scene);
		scene.Tap("Eat Time");
		// Eat Time empties the reserve, so the first tap fails.
		Assert.Equal("BULLET TIME: 0.0000   [Time Shift Text]", Line(scene, "Time Shift Text"));
		scene.Tap("Time Shift");
		Assert.False(TimeControler.timeShiftOn);

		TimeControler.unlimited_time_shift = true;
		scene.Tap("Time Shift");
		scene.Wait(1f);
		Assert.True(TimeControler.timeShiftOn);
		Assert.Equal(0f, TimeControler.timeShift);
		// With unlimited time, the empty reserve stays at 0 yet counts as full.
		Assert.Equal(1f, TimeControler.normalized_timeShift);
	}

	[Fact]
	public void ExtraTimeRefillsTheReserveOnceWhenReadyAndItsButtonHides()
	{
		Play.Start();
		TimeControler.timeShift = 2f;
		TimeControler.BuyPernamentMultiplayer(2);
		TimeControler.BuyPernamentMultiplayer(1);
		// The multiplier 2 is kept over the later 1, and 2 s of a 20 s full reserve is 0.1.
		Assert.Equal(0.1f, TimeControler.normalized_timeShift);
		// Setting the refill time one second in the past makes the refill ready at the next start.
		PlayerPrefs.SetString("time_shift_respawn", DateTime.UtcNow.AddSeconds(-1).Ticks.ToString());

		Scene scene = Play.Restart();
		Ride(scene);
		Assert.True(TimeControler.extra_time);
		scene.Tap("Extra Time");
		Assert.Equal(20f, TimeControler.timeShift);
		Assert.False(TimeControler.extra_time);
		Assert.Null(Line(scene, "Extra Time"));
		Assert.Equal(0f, TimeControler.TimeToRespawn);
	}

	[Fact]
	public void BulletTimeAndCashChangesRaiseTheirUpdateIds()
	{
		Scene scene = Play.Start();
		Ride(scene);
		List<int> ids = new List<int>();
		EventDispatcherMainMenu.Update += ids.Add;

		Score.cash += 300;
		// Each change raises only its own id.
		Assert.Equal(new[] { 113 }, ids);
		Assert.Equal("CASH: 300    [Ride Cash]", Line(scene, "Ride Cash"));

		ids.Clear();
		scene.Tap("Eat Time");
		Assert.Equal(new[] { 112 }, ids);
	}
}
