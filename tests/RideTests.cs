/*
 * Each test begins on a fresh save from Play.Start and drives a ride by tapping buttons by name
 * and waiting on game time, then checks the ride state, the screen lines and what was saved. Later
 * taps depend on the panel that earlier taps opened. Ride ends on the end panel after a full timed
 * ride.
 */
using UnityEngine;
using Xunit;

public class RideTests
{
	/// <summary>
	/// From the main menu: a level tile, Start, the score the drift gave, the level's time.
	/// </summary>
	internal static void Ride(Scene scene, string level, int score)
	{
		scene.Tap("Play");
		scene.Tap(level);
		scene.Tap("Start");
		// The score is set after Start, so the ride in progress ends with it. The 31 s wait runs
		// one second past the 30 s race.
		GameplayScore.score = score;
		scene.Wait(31f);
	}

	[Fact]
	public void PlayRunsATimedRideThatEndsOnTheEndPanel()
	{
		Scene scene = Play.Start();
		scene.Tap("Play");
		scene.Tap("Level 1-1");
		scene.Tap("Start");
		Assert.Contains("PAUSE   [Pause]", scene.Screen());
		Assert.True(GameplayManager.Instance.stearing);
		Assert.True(Timer.Instance.time < 0.01f);
		GameplayScore.score = 700;

		// At 29 s the ride is still on and 2 s more passes its end, so the ride ends between these
		// two checks.
		scene.Wait(29f);
		Assert.True(GameplayManager.Instance.gameplayOn);
		scene.Wait(2f);
		Assert.Contains("TIME OUT   [Time Out]", scene.Screen());
		Assert.DoesNotContain("PAUSE   [Pause]", scene.Screen());
		Assert.False(GameplayManager.Instance.stearing);
		// The first finished ride is counted, and its 700 becomes the level's best.
		Assert.Equal(1, PlayerPrefs.GetInt("nof_gameplays", 0));
		Assert.Equal(700, LeaderBoards.Instance.TopScoreForLevel(LevelsManager.CurrentLevel));

		// Worn-out tyres smoke in the flame colour.
		TiresManager.Instance.tiresCondition = 0f;
		scene.Wait(0.1f);
		Assert.Equal(Color.red, TiresManager.Instance.particles.colorAnimation[0]);
	}

	[Fact]
	public void TheBestScoreStaysTheClockRestartsAndTheTipComesAfterTwoRides()
	{
		Scene scene = Play.Start();
		Ride(scene, "Level 1-1", 700);
		scene.Tap("End Summary");
		scene.Tap("Continue");
		// No level tile is tapped, so the level chosen before is ridden again.
		scene.Tap("Play");
		scene.Tap("Start");
		GameplayScore.score = 300;
		scene.Wait(29f);
		Assert.True(GameplayManager.Instance.gameplayOn);
		scene.Wait(2f);
		Assert.Equal(700, LeaderBoards.Instance.TopScoreForLevel(LevelsManager.CurrentLevel));
		scene.Tap("End Summary");
		scene.Tap("Continue");
		scene.Tap("Play");
		scene.Tap("Start");
		// The third start shows the tip before the ride, and tapping it starts play.
		Assert.Contains("GO   [Tip Go]", scene.Screen());
		scene.Tap("Tip Go");
		Assert.True(GameplayManager.Instance.gameplayOn);

		// The count since start is not saved; the total is.
		scene = Play.Restart();
		// Two rides finished and were counted before the restart; the third was only started.
		Assert.Equal(2, GameSettings.NUMBER_OF_TOTAL_GAMEPLAYS);
		scene.Tap("Play");
		scene.Tap("Level 1-1");
		scene.Tap("Start");
		Assert.Contains("PAUSE   [Pause]", scene.Screen());
	}

	[Fact]
	public void TheTutorialRefusesPauseAndEndsOnItsOwnPanel()
	{
		Scene scene = Play.Start();
		scene.Tap("Play");
		scene.Tap("Start");
		Assert.Contains("PLAY   [Tutorial Play]", scene.Screen());
		// When called directly in the tutorial, pausing does nothing: the time scale stays 1 and
		// no pause menu opens.
		GameplayManager.Instance.PauseSwitch();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(GameplayManager.Instance.PauseMenu.activeSelf);

		scene.Tap("Tutorial Play");
		scene.Wait(31f);
		Assert.Contains("TUTORIAL COMPLETE   [Tutorial Done]", scene.Screen());
		Assert.DoesNotContain("TIME OUT   [Time Out]", scene.Screen());
	}

	[Fact]
	public void AFreeRideNeverTimesOut()
	{
		Scene scene = Play.Start();
		// The mode is set before the ride, so Ride's 31 s and a further 30 s pass without a time
		// out.
		GameplayManager.Instance.type = GameplayManager.GameplayMode.FREE_RIDE;
		Ride(scene, "Level 1-1", 0);
		scene.Wait(30f);
		Assert.True(GameplayManager.Instance.gameplayOn);
		Assert.Contains("PAUSE   [Pause]", scene.Screen());
	}

	[Fact]
	public void PauseSlowsTimeResumeRestoresItAndExitOpensTheSummary()
	{
		Scene scene = Play.Start();
		scene.Tap("Play");
		scene.Tap("Level 1-1");
		scene.Tap("Start");
		// A scale other than 1 shows that Resume restores the scale from before the pause, not
		// simply 1.
		Time.timeScale = 0.5f;
		scene.Tap("Pause");
		Assert.Equal(0.0004f, Time.timeScale);
		Assert.Contains("PAUSED   [Paused]", scene.Screen());
		Assert.DoesNotContain("PAUSE   [Pause]", scene.Screen());
		Assert.False(GameplayManager.Instance.stearing);
		scene.Wait(60f);
		Assert.True(GameplayManager.Instance.gameplayOn);

		scene.Tap("Resume");
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Contains("PAUSE   [Pause]", scene.Screen());
		Assert.True(GameplayManager.Instance.stearing);

		scene.Tap("Pause");
		// Exit ends the ride early and resets the scale to 1, and the ride is still counted as
		// played.
		scene.Tap("Exit");
		Assert.False(GameplayManager.Instance.gameplayOn);
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("RIDE OVER   [Ride Over Text]", scene.Screen());
		Assert.Equal(1, GameSettings.NUMBER_OF_TOTAL_GAMEPLAYS);
	}
}
