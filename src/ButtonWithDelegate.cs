using System;
using UnityEngine;

/// <summary>
/// A button whose touch and hold run whatever other scripts hang on it. point, the world point the
/// finger hit, is filled in by the input manager before each call.
/// </summary>
public class ButtonWithDelegate : MenuButton
{
	public Action OnTouchAction;
	public Action OnHoldAction;

	public override void OnTouch()
	{
		Debug.Log("+++ ButtonWithDelegate");
		if (OnTouchAction != null)
			OnTouchAction();
	}

	/// <summary>
	/// Runs every frame the finger stays on the button.
	/// </summary>
	public override void OnHold()
	{
		if (OnHoldAction != null)
			OnHoldAction();
	}
}
