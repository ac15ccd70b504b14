/*
 * These tests start a game scene, ride Level 1-1 and then tap through the end-of-ride summary by
 * button name. They read the screen as text lines of the form label, three spaces, then the button
 * name in brackets. They check three things: the NEW SEASON QUALIFIED notification sits between
 * RIDE OVER and CONTINUE and is shown only once, its Back button returns to RIDE OVER, and a later
 * summary shows the LOW ON BULLET TIME extra only once.
 */
using Xunit;

public class ContinueMenuTests
{
	static void Step(Scene scene, string button)
	{
		scene.Tap(button);
		// Each step locks the buttons for a third of a second.
		scene.Wait(0.4f);
	}

	/// <summary>
	/// The label must match exactly, because the text must be followed directly by three spaces and
	/// the opening bracket; a label that only begins with text, such as a longer title, does not
	/// count.
	/// </summary>
	static bool Shows(Scene scene, string text)
	{
		return scene.Screen().Exists(line => line.StartsWith(text + "   ["));
	}

	[Fact]
	public void TheSummaryStepsThroughItsNotifications()
	{
		Scene scene = Play.Start();
		RideTests.Ride(scene, "Level 1-1", 1000);
		Step(scene, "End Summary");
		Assert.True(Shows(scene, "RIDE OVER"));
		Assert.False(Shows(scene, "NEW SEASON QUALIFIED"));

		Step(scene, "Ride Over Next");
		Assert.True(Shows(scene, "NEW SEASON QUALIFIED"));
		Assert.False(Shows(scene, "RIDE OVER"));
		Step(scene, "Qualified Back");
		Assert.True(Shows(scene, "RIDE OVER"));
		Step(scene, "Ride Over Skip");
		Assert.False(Shows(scene, "RIDE OVER"));
		Assert.Contains("CONTINUE   [Continue]", scene.Screen());

		// Announced once: the next summary goes from the default straight to the end.
		Step(scene, "Continue");
		RideTests.Ride(scene, "Level 1-1", 0);
		Step(scene, "End Summary");
		Step(scene, "Ride Over Next");
		Assert.False(Shows(scene, "NEW SEASON QUALIFIED"));
		Assert.False(Shows(scene, "RIDE OVER"));
	}

	[Fact]
	public void ASeasonOpenedOnTheLevelTilesIsAnnouncedByTheNextSummary()
	{
		Scene scene = Play.Start();
		scene.Tap("Play");
		Assert.Contains("1   [Level 1-1 Number]", scene.Screen());
		scene.Tap("Start Back");
		RideTests.Ride(scene, "Level 1-1", 0);
		Step(scene, "End Summary");
		Step(scene, "Ride Over Next");
		Assert.True(Shows(scene, "NEW SEASON QUALIFIED"));
	}

	[Fact]
	public void OnceAnExtraHasShownNoLaterExtraShows()
	{
		Scene scene = Play.Start();
		// With this shift, the first summary shows LOW ON BULLET TIME after the qualified step, as
		// the asserts below expect.
		TimeControler.timeShift = 2f;
		RideTests.Ride(scene, "Level 1-1", 0);
		Step(scene, "End Summary");
		Step(scene, "Ride Over Next");
		Step(scene, "Qualified Next");
		Assert.True(Shows(scene, "LOW ON BULLET TIME"));
		Step(scene, "Low Bullet Time Next");
		Assert.False(Shows(scene, "LOW ON BULLET TIME"));

		Step(scene, "Continue");
		RideTests.Ride(scene, "Level 1-1", 0);
		Step(scene, "End Summary");
		Assert.True(Shows(scene, "RIDE OVER"));
		Step(scene, "Ride Over Next");
		Assert.False(Shows(scene, "LOW ON BULLET TIME"));
	}
}
