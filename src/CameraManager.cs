using UnityEngine;

/// <summary>
/// Each menu has its own view: the CameraMenuParametrs of the menu stands where the camera should
/// be. Switching menus puts the main camera at the new menu's CameraMenuParametrs and makes that the
/// current camera.
/// </summary>
public class CameraManager : SingletonBehaviour<CameraManager>
{
	public CameraMenuParametrs currentCamera;
	public CameraMenuParametrs loadingCamera;
	public CameraMenuParametrs main_menu_home;

	public void SetupForMainMenu()
	{
		SetCamera(main_menu_home);
	}

	public void SetupForSummaryScreen()
	{
		SetCamera(MainMenuManager.Instance.SummaryScreen);
	}

	public void ChangeToTutorialCamera()
	{
		SetCamera(MainMenuManager.Instance.Tutorial);
	}

	/// <summary>
	/// Switches to the menu with this id. The camera is placed at once; every caller passes
	/// smooth = false, so there is no gradual move.
	/// </summary>
	public void ChangeCamera(int menuId, bool smooth)
	{
		foreach (CameraMenuParametrs menu in (CameraMenuParametrs[])FindObjectsOfType(typeof(CameraMenuParametrs)))
		{
			if (menu.id == menuId)
			{
				SetCamera(menu);
				return;
			}
		}
	}

	/// <summary>
	/// The ride is seen through the camera flagged gameplay_camera.
	/// </summary>
	public void GameplayTurnOn()
	{
		foreach (CameraMenuParametrs menu in (CameraMenuParametrs[])FindObjectsOfType(typeof(CameraMenuParametrs)))
		{
			if (menu.gameplay_camera)
			{
				SetCamera(menu);
				return;
			}
		}
	}

	void SetCamera(CameraMenuParametrs camera)
	{
		currentCamera = camera;
		Camera.main.transform.position = camera.transform.position;
		Camera.main.transform.rotation = camera.transform.rotation;
	}
}
