using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class HudTests
{
	static string Text(Scene scene, string name)
	{
		return scene.Find(name).GetComponent<TextMesh>().text;
	}

	[Fact]
	public void LabelsTypeSwapAndShowTheCash()
	{
		Scene scene = Play.Start();
		Assert.Contains("DRIFT   [Title]", scene.Screen());

		// The title types itself again each time the main menu shows.
		scene.Tap("Garage");
		scene.Tap("Garage Back");
		Assert.NotEqual("DRIFT", Text(scene, "Title"));
		Assert.StartsWith("D", Text(scene, "Title"));
		scene.Wait(1f);
		Assert.Contains("DRIFT   [Title]", scene.Screen());

		// The control name swaps to the other one letter by letter.
		scene.Tap("Options");
		scene.Wait(0.5f);
		Assert.Contains("WHEEL   [Swap Controls]", scene.Screen());
		Assert.DoesNotContain(scene.Screen(), line => line.Contains("[Ride Cash]"));
		scene.Tap("Swap Controls");
		Assert.StartsWith("BUT", Text(scene, "Swap Controls"));
		Assert.NotEqual("BUTTONS", Text(scene, "Swap Controls"));
		scene.Wait(0.5f);
		Assert.Contains("BUTTONS   [Swap Controls]", scene.Screen());
		scene.Tap("Options Back");

		// Cash bought in the store shows on every cash label at once.
		scene.Tap("Store");
		Assert.Contains("CASH: 0    [Store Cash]", scene.Screen());
		IAP.testNextPurchaseSucceeds = true;
		scene.Tap("smallSupply");
		scene.Wait(0.5f);
		Assert.Contains("CASH: 2500    [Store Cash]", scene.Screen());
		scene.Tap("Store Back");
		Assert.Contains("CASH: 2500    [Cash]", scene.Screen());
		Assert.Contains("0   [Total Score]", scene.Screen());
		Assert.Null(EngineLoop.LastException);
	}

	[Fact]
	public void TheHudSitsAtTheScreenEdgesAndListsStackTheirItems()
	{
		Scene scene = Play.Start();
		scene.Tap("Play");
		scene.Tap("Level 1-1");
		scene.Tap("Start");

		// The cash is pinned near the top left corner, just beyond the near plane.
		Camera camera = Camera.main;
		Assert.Equal("CASH: 0    [Ride Cash]", scene.Screen()[0]);
		Vector3 cash = camera.WorldToViewportPoint(scene.Find("Ride Cash").transform.position);
		Assert.Equal(0.1f, cash.x, 3);
		Assert.Equal(0.95f, cash.y, 3);
		Assert.Equal(camera.nearClipPlane, cash.z, 3);
		// The edges' controller stands one unit ahead and faces the camera.
		Transform edges = scene.Find("Hud Edges").transform;
		Assert.Equal(1f, camera.WorldToViewportPoint(edges.position).z, 3);
		Assert.Equal(-1f, Vector3.Dot(edges.forward, camera.transform.forward), 3);

		// A second ride keeps the HUD in place.
		scene.Tap("Pause");
		scene.Tap("Exit");
		scene.Tap("Continue");
		Assert.DoesNotContain(scene.Screen(), line => line.Contains("[Ride Cash]"));
		scene.Tap("Play");
		scene.Tap("Level 1-1");
		scene.Tap("Start");
		Assert.Equal("CASH: 0    [Ride Cash]", scene.Screen()[0]);
		scene.Tap("Pause");
		scene.Tap("Exit");
		scene.Tap("Continue");

		// A list drops its items one under another and closes when another opens.
		scene.Tap("Options");
		scene.Tap("More");
		scene.Wait(0.5f);
		Assert.Equal(-1f, scene.Find("Credits").transform.localPosition.y, 3);
		Assert.Equal(-2f, scene.Find("Version").transform.localPosition.y, 3);
		Assert.Equal(-2.5f, scene.Find("More Cursor").transform.localPosition.y, 2);
		scene.Tap("Help");
		List<string> screen = scene.Screen();
		Assert.Contains("TILT OR TAP TO STEER   [Help Text]", screen);
		Assert.DoesNotContain("CREDITS   [Credits]", screen);
		scene.Tap("Help");
		Assert.DoesNotContain("TILT OR TAP TO STEER   [Help Text]", scene.Screen());
		Assert.Null(EngineLoop.LastException);
	}

	[Fact]
	public void HurryUpShowsAfterEightyFivePercentOfTheRaceAndNotAtTheNextStart()
	{
		Scene scene = Play.Start();
		scene.Tap("Play");
		scene.Tap("Level 1-1");
		scene.Tap("Start");
		scene.Wait(24.5f);
		Assert.DoesNotContain("HURRY UP!   [Time Tip Cursor]", scene.Screen());
		scene.Wait(1.5f);
		Assert.Contains("HURRY UP!   [Time Tip Cursor]", scene.Screen());
		scene.Wait(5f);
		scene.Tap("End Summary");
		scene.Tap("Continue");
		scene.Tap("Play");
		scene.Tap("Level 1-1");
		scene.Tap("Start");
		Assert.DoesNotContain("HURRY UP!   [Time Tip Cursor]", scene.Screen());
		Assert.Null(EngineLoop.LastException);
	}
}
