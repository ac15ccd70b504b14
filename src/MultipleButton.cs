/*
 * Button whose touch forwards to every button in functionButtons, in array order.
 */
using UnityEngine;

public class MultipleButton : MenuButton
{
	public MenuButton[] functionButtons;
	
	public override void OnTouch()
	{		
		Debug.Log("+++ MultipleButton.OnTouch()");
		foreach(var mb in functionButtons)
		{
			mb.OnTouch();
		}
	}
}
