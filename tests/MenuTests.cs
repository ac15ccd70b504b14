/*
 * Drives MainMenuManager through taps and through direct ChangeMenu and Back calls, then checks
 * the current menu, the camera position, which panels are active and the saved visit achievements.
 * Each menu is a CameraMenuParametrs whose transform gives the place the camera moves to. The
 * history in backList is read directly to check its length and order.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void AMenuButtonMovesTheCameraShowsItsScreenAndBackReturns()
	{
		Scene scene = Play.Start();
		MainMenuManager menus = MainMenuManager.Instance;
		GameObject mainPanel = scene.Find("Main Menu Panel");
		GameObject startPanel = scene.Find("Start Menu Panel");

		scene.Tap("Play");
		Assert.Same(menus.StartMenu, menus.currentMenu);
		Assert.Same(menus.StartMenu, CameraManager.Instance.currentCamera);
		// The main camera stands exactly at the menu's position, and the main menu's panel is
		// hidden.
		Assert.Equal(menus.StartMenu.transform.position, Camera.main.transform.position);
		Assert.False(mainPanel.activeSelf);
		Assert.Contains("BACK   [Start Back]", scene.Screen());

		scene.Tap("Start Back");
		Assert.Same(menus.MainMenu, menus.currentMenu);
		Assert.True(MainMenuManager.IsInMainMenu);
		Assert.True(mainPanel.activeSelf);
		Assert.False(startPanel.activeSelf);
		scene.Wait(1f);
		Assert.Contains("DRIFT   [Title]", scene.Screen());

		scene.Tap("Options");
		scene.Tap("Options Back");
		Assert.Same(menus.MainMenu, menus.currentMenu);
		Assert.Contains("PLAY   [Play]", scene.Screen());
	}

	[Fact]
	public void TheHistoryKeepsThreeMenusAndEmptyItFallsBackToTheMainMenu()
	{
		Scene scene = Play.Start();
		MainMenuManager menus = MainMenuManager.Instance;
		CameraMenuParametrs options = scene.Find("Options Menu").GetComponent<CameraMenuParametrs>();
		CameraMenuParametrs tip = scene.Find("Tip Menu").GetComponent<CameraMenuParametrs>();
		GameObject garagePanel = scene.Find("Garage Menu Panel");
		GameObject storePanel = scene.Find("Store Menu Panel");

		foreach (CameraMenuParametrs menu in new[] { menus.StartMenu, menus.Garage, menus.Store, options, tip })
			menus.ChangeMenu(menu);
		// Five menus are entered, but the list keeps only the last three that were left.
		// StartMenu, the oldest, is dropped, and tip, the current menu, is not in the list.
		Assert.Equal(new[] { menus.Garage, menus.Store, options }, menus.backList.ToArray());

		// Three Back calls walk from tip to options, then Store, then Garage, which empties the
		// list; the fourth Back finds the list empty and lands on the main menu.
		menus.Back();
		menus.Back();
		menus.Back();
		Assert.Same(menus.Garage, menus.currentMenu);
		Assert.True(garagePanel.activeSelf);
		Assert.False(storePanel.activeSelf);
		menus.Back();
		Assert.Same(menus.MainMenu, menus.currentMenu);
		Assert.Equal(menus.MainMenu.transform.position, Camera.main.transform.position);

		// Leaving the main menu starts a new history.
		menus.ChangeMenu(menus.Garage);
		menus.ChangeMenu(menus.Store);
		// Going to the main menu and then on to StartMenu leaves the list empty, instead of
		// holding Garage, Store and MainMenu.
		menus.ChangeMenu(menus.MainMenu);
		menus.ChangeMenu(menus.StartMenu);
		Assert.Empty(menus.backList);
	}

	[Fact]
	public void TheGarageAndTheStoreAreEachRecordedOnceAndKept()
	{
		Scene scene = Play.Start();
		System.IO.StringWriter log = new System.IO.StringWriter();
		// Debug output is captured so the achievement log lines can be counted. It is reset in
		// finally so that a failed assertion does not leave later tests writing into this writer.
		Debug.Output = log;
		try
		{
			scene.Tap("Garage");
			Assert.Equal(1, PlayerPrefs.GetInt("achievement_visitGarage", 0));
			Assert.Equal(0, PlayerPrefs.GetInt("achievement_visitShop", 0));
			scene.Tap("Garage Back");
			scene.Tap("Store");
			scene.Tap("Store Back");
			scene.Tap("Garage");
		}
		finally
		{
			Debug.Output = null;
		}
		// Two garage visits and one store visit give exactly one log line each.
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(log.ToString(), "Achievement unlocked: visitGarage"));
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(log.ToString(), "Achievement unlocked: visitShop"));

		Play.Restart();
		Assert.Equal(1, PlayerPrefs.GetInt("achievement_visitGarage", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("achievement_visitShop", 0));
	}
}
