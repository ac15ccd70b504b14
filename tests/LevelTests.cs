/*
 * Checks choosing levels and game modes on the level screen, and the unlocking of seasons. Marked
 * reads a tile's border flag, which tells whether the tile is shown as chosen. RideTests.Ride
 * plays a level up to its summary, after which the tests tap back to the level screen.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	static bool Marked(Scene scene, string tile)
	{
		return scene.Find(tile).GetComponent<ChooseLevel>().border.marked;
	}

	[Fact]
	public void TappingAnAvailableTileMakesItTheCurrentLevel()
	{
		Scene scene = Play.Start();
		scene.Tap("Play");
		Assert.Contains("1   [Level 1-1 Number]", scene.Screen());
		Assert.Contains("3   [Level 1-3 Number]", scene.Screen());
		Assert.Contains("LOCKED   [Level 2-1 Locker]", scene.Screen());
		Assert.DoesNotContain("1   [Level 2-1 Number]", scene.Screen());

		scene.Tap("Level 1-2");
		// Tile names line up with the arrays as seasons[season].levels[level - 1], so "Level 1-2"
		// is seasons[1].levels[1].
		Level chosen = LevelsManager.Instance.seasons[1].levels[1];
		Assert.Same(chosen, LevelsManager.CurrentLevel);
		Assert.True(Marked(scene, "Level 1-2"));
		Assert.False(Marked(scene, "Level 1-1"));

		// Season 2 is locked, so tapping its tile leaves the current level as it was and marks
		// nothing.
		scene.Tap("Level 2-1");
		Assert.Same(chosen, LevelsManager.CurrentLevel);
		Assert.False(Marked(scene, "Level 2-1"));

		scene.Tap("Drift Parking");
		// The color of an unchosen mode serves as the grey reference: the tapped mode differs from
		// it, while the other mode and its icon both match it.
		Color grey = scene.Find("Drift Burner").GetComponent<TextMesh>().color;
		Assert.NotEqual(grey, scene.Find("Drift Parking").GetComponent<TextMesh>().color);
		Assert.Equal(grey, scene.Find("Drift Track").GetComponent<TextMesh>().color);
		Assert.Equal(grey, scene.Find("Drift Track Icon").GetComponent<TextMesh>().color);

		TextMesh mode = scene.Find("Game Mode").GetComponent<TextMesh>();
		// Each tap switches between the two modes, and the wait lets the label finish changing
		// before it is read.
		scene.Tap("Game Mode");
		scene.Wait(0.5f);
		Assert.Equal("FREE RIDE", mode.text.Trim());
		scene.Tap("Game Mode");
		scene.Wait(0.5f);
		Assert.Equal("TIME ATTACK", mode.text.Trim());
	}

	[Fact]
	public void ASeasonOpensWhenThePreviousSeasonsBestScoresReachItsPoints()
	{
		Scene scene = Play.Start();
		// A ride with 999 on level 1-1 leaves season 2 locked, and adding a ride with 1 on level
		// 1-2 opens it.
		RideTests.Ride(scene, "Level 1-1", 999);
		scene.Tap("End Summary");
		scene.Tap("Continue");
		scene.Tap("Play");
		Assert.Contains("LOCKED   [Level 2-1 Locker]", scene.Screen());

		scene.Tap("Start Back");
		RideTests.Ride(scene, "Level 1-2", 1);
		scene.Tap("End Summary");
		scene.Tap("Continue");
		scene.Tap("Play");
		Assert.Contains("1   [Level 2-1 Number]", scene.Screen());
		scene.Tap("Level 2-1");
		Assert.Same(LevelsManager.Instance.seasons[2].levels[0], LevelsManager.CurrentLevel);

		// The unlock is saved; the last season, still to come, never opens.
		Play.Restart();
		Assert.True(LevelsManager.Instance.seasons[2].Availabe);
		Assert.False(LevelsManager.Instance.seasons[2].NewQualification);
		Assert.False(LevelsManager.Instance.seasons[3].Availabe);
	}

	[Fact]
	public void DontShowAgainStartsTheRideAndLaterStartsGoStraightToTheFirstSeason()
	{
		Scene scene = Play.Start();
		scene.Tap("Play");
		// Start without a chosen tile first shows the tutorial. After Don't Show Again the choice
		// is saved, so the next start goes straight into the ride with seasons[1].levels[0] as its
		// level.
		scene.Tap("Start");
		scene.Tap("Tutorial Skip");
		Assert.Contains("PAUSE   [Pause]", scene.Screen());

		scene = Play.Restart();
		scene.Tap("Play");
		scene.Tap("Start");
		Assert.Contains("PAUSE   [Pause]", scene.Screen());
		Assert.DoesNotContain("DON'T SHOW AGAIN   [Tutorial Skip]", scene.Screen());
		Assert.Same(LevelsManager.Instance.seasons[1].levels[0], LevelsManager.CurrentLevel);
	}
}
