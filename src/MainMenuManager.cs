/*
 * Singleton that tracks the shown menu and switches the camera to match. ChangeMenu pushes the
 * outgoing menu onto a short back list, picks the camera setup for the new menu, and then notifies
 * OnChangedMenu and the event dispatcher. Back pops that list and falls back to MainMenu when it
 * is empty. Loading the main, tutorial or summary menu empties the list first, so at most the menu
 * being left remains in it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

public class MainMenuManager : SingletonBehaviour<MainMenuManager>
{
	public GameObject StartPoint;
	
	public CameraMenuParametrs MainMenu;
	public CameraMenuParametrs StartMenu;
	public CameraMenuParametrs Garage;
	public CameraMenuParametrs Store;
	public CameraMenuParametrs Tutorial;
    public CameraMenuParametrs SummaryScreen;
	
	/// <summary>
	/// Menus to return to, newest last. ChangeMenu never leaves more than three entries.
	/// </summary>
	public List<CameraMenuParametrs> backList = new List<CameraMenuParametrs>();
	public CameraMenuParametrs currentMenu;
	
	public Action OnChangedMenu;
	
	void Start()
	{
		LoadMainMenu();	
	}
	
	public static bool IsInLoadingScreen
	{
		get
		{
			if(CameraManager.instance.currentCamera == CameraManager.instance.loadingCamera)
				return true;
			else
				return false;
		}
	}
	
	public static bool IsInMainMenu
	{
		get
		{
			if(CameraManager.instance.currentCamera == CameraManager.instance.main_menu_home)
				return true;
			else
				return false;
		}
	}
	
	void CheckIdTable()
	{
		if(backList == null)
		{
			ResetBackList();
		}
	}
	
	void ResetBackList()
	{
		backList = new List<CameraMenuParametrs>();
	}
	
	public void LoadMainMenu()
	{
		GameplayManager.Instance.TurnOffGameplay();
		GameplayManager.Instance.gameplayOn = false;
		ResetBackList();
		ChangeMenu(MainMenu);	
	}
	
	public void ChangeToTutorial()
	{
		ResetBackList();
		ChangeMenu(Tutorial);	
	}
	
	public void LoadSummaryScreen()
	{
		GameplayManager.Instance.gameplayOn = false;

		ResetBackList();
        ChangeMenu(SummaryScreen);
	}
	
	public void CloseMainMenu()
	{
		MainMenu.gameObject.SetActive(false);
	}
	CameraMenuParametrs PreviousMenu
	{
		get
		{
			CheckIdTable();
			if(backList.Count == 0)
				return MainMenu;
			else
				return backList[backList.Count-1];	
		}
	}
	
	public void ChangeMenu(CameraMenuParametrs menu)
	{
		CheckIdTable();

		// Leaving MainMenu clears the history instead of pushing MainMenu onto it. Back then
		// reaches MainMenu through PreviousMenu's empty-list case.
		if(currentMenu != null)
		{
			if(currentMenu == MainMenu)
			{
				ResetBackList();
			}
			else
			{
				backList.Add(currentMenu);	
			}
		}
		
		// Example: with three entries, pushing another makes four, and the oldest is dropped to
		// leave three.
		if(backList.Count == 4)
		{
			backList.RemoveAt(0);	
		}
		
		currentMenu = menu;
		if(currentMenu == MainMenu)
		{
			CameraManager.instance.SetupForMainMenu();
		}
        else
        if (currentMenu == SummaryScreen)
        {
            CameraManager.instance.SetupForSummaryScreen();
        }
		else
		if(currentMenu == Tutorial)
		{
			CameraManager.instance.ChangeToTutorialCamera();
		}
		else
		{
			CameraManager.instance.ChangeCamera(currentMenu.id, false);
		}
		
		if(OnChangedMenu != null)
			OnChangedMenu();
		
		EventDispatcherMainMenu.Instance.OnShow(currentMenu.id);
	}
		
	public void Back()
	{
		CheckIdTable();
		// PreviousMenu is read before the removal, so it returns the last entry, which is then
		// popped. With an empty list it returns MainMenu and nothing is removed.
		currentMenu = PreviousMenu;
		if(backList.Count > 0)
			backList.RemoveAt(backList.Count-1);

		CameraManager.instance.ChangeCamera(currentMenu.id, false);
		EventDispatcherMainMenu.Instance.OnShow(currentMenu.id);
	}
}
