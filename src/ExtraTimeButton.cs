/*
 * Touching spends extra time via TimeControler, then may hide this button.
 */
using System;
using UnityEngine;


public class ExtraTimeButton : MenuButton
{
	public override void OnTouch()
	{
		Debug.Log("+++ ExtraTimeButton.OnTouch() : Void");
		TimeControler.ConsumeExtraTime();
		// Checked after consuming, so a flag cleared by this touch hides it.
		if (!TimeControler.extra_time)
			gameObject.SetActive(false);
	}
}
