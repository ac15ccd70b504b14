/*
 * Takes a photo on the summary screen, edits its caption through the touch keyboard and tries to
 * share it. ToSummary reaches the summary by pausing a ride and exiting it.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PhotoTests
{
	/// <summary>
	/// From the start to the summary screen: a ride left through the pause menu.
	/// </summary>
	static Scene ToSummary()
	{
		Scene scene = Play.Start();
		foreach (string name in new[] { "Play", "Level 1-1", "Start", "Pause", "Exit" })
			scene.Tap(name);
		Assert.Contains("TAKE PHOTO   [Take Photo]", scene.Screen());
		return scene;
	}

	[Fact]
	public void AScreenshotIsCaptionedAndItsPostFailsWithNoSignedInUser()
	{
		Scene scene = ToSummary();
		Assert.Contains("SHARE YOUR DRIFT   [Photo Default]", scene.Screen());

		scene.Tap("Take Photo");
		List<string> screen = scene.Screen();
		Assert.Contains("EDIT CAPTION   [Caption]", screen);
		Assert.Contains("CANCEL   [Cancel Photo]", screen);
		Assert.DoesNotContain("SHARE YOUR DRIFT   [Photo Default]", screen);
		Assert.True(TouchScreenKeyboard.current.active);

		// The 45-character caption breaks after its 30th character, even inside a word. "Sideways
		// through the hairpin a" is 30 characters, and "t full throttle" holds the remaining 15.
		scene.Type("Sideways through the hairpin at full throttle");
		screen = scene.Screen();
		Assert.Contains("Sideways through the hairpin a   [Caption Line 1]", screen);
		Assert.Contains("t full throttle   [Caption Line 2]", screen);

		// With no signed-in user the share fails, but the selfie and social achievements are still
		// saved.
		scene.Tap("Share");
		screen = scene.Screen();
		Assert.Contains("SHARING FAILED   [Photo Failure]", screen);
		Assert.DoesNotContain("EDIT CAPTION   [Caption]", screen);
		Assert.Equal(1, PlayerPrefs.GetInt("achievement_selfie", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("achievement_social", 0));

		// The failed post's caption is not offered again.
		scene.Tap("Take Photo");
		// Taking a new photo opens the keyboard with empty text.
		Assert.Equal("", TouchScreenKeyboard.current.text);

		scene.Tap("Cancel Photo");
		screen = scene.Screen();
		Assert.Contains("SHARE YOUR DRIFT   [Photo Default]", screen);
		Assert.DoesNotContain("SHARING FAILED   [Photo Failure]", screen);
		Assert.DoesNotContain("EDIT CAPTION   [Caption]", screen);
		Assert.Null(EngineLoop.LastException);
	}

	[Fact]
	public void ACaptionOfThirtyCharactersOrFewerTakesOneLineAndTheEditReopensIt()
	{
		Scene scene = ToSummary();
		scene.Tap("Take Photo");
		scene.Type("Sideways through the hairpin at full throttle");
		// Tapping the caption reopens the keyboard with the whole caption, not just one of its
		// lines.
		scene.Tap("Caption");
		Assert.Equal("Sideways through the hairpin at full throttle", TouchScreenKeyboard.current.text);

		// Exactly 30 characters fit on one line, so no second line appears.
		scene.Type("Exactly thirty characters long");
		List<string> screen = scene.Screen();
		Assert.Contains("Exactly thirty characters long   [Caption Line 1]", screen);
		Assert.DoesNotContain(screen, line => line.Contains("[Caption Line 2]"));
	}
}
