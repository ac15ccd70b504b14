/*
 * Starts a fresh game and checks that the main menu is the one open, with Play shown and no garage
 * lines on screen.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void TheSceneStartsOnTheMainMenu()
	{
		Scene scene = Play.Start();

		MainMenuManager menus = MainMenuManager.Instance;
		Assert.Same(menus.MainMenu, menus.currentMenu);
		Assert.True(scene.Find("Play").activeInHierarchy);
		Assert.Contains("PLAY   [Play]", scene.Screen());
		Assert.DoesNotContain(scene.Screen(), line => line.Contains("[Garage Back]"));
	}
}
