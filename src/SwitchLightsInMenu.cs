/*
 * Flips the static main-menu back-lights flag on each touch.
 */
using UnityEngine;

public class SwitchLightsInMenu : MenuButton
{
	public override void OnTouch()
	{
        Debug.Log("+++ SwitchLightsInMenu");
		BackLights.on_in_mainmenu = !BackLights.on_in_mainmenu;
	}
}
