/*
 * On touch, switches the main menu to the inherited target menu and activates the GUI manager's
 * object.
 */
using UnityEngine;

public class GoToOptions : ChangeCameraMenu {

	void Start()
	{
	}
	void Update()
	{
	}
	public override void OnTouch()
	{
		Debug.Log("+++ GoToOptions.OnTouch()");
		SingletonBehaviour<MainMenuManager>.Instance.ChangeMenu(menu);
		GuiManager.Instance.gameObject.SetActive(true);
	}
}
