/*
 * Menu label that cycles the graphics id through 0 to 3 (auto, low, high, ultra), then shows,
 * saves and applies it on enable and on each touch.
 */
using UnityEngine;

public class GfxModeChooser : MenuButton {
	void OnEnable()
	{
		SetMode();
	}

	void SetMode()
	{
		string GfxMod = "GFX: ";
		if (PerformaceCheck.id==0)
			GfxMod+="auto";
		if (PerformaceCheck.id==1)
			GfxMod+="low";
		if (PerformaceCheck.id==2)
			GfxMod+="high";
		if (PerformaceCheck.id==3)
			GfxMod+="ultra";

		GetComponent<TextMesh>().text = GfxMod;
		PerformaceCheck.Save();
		SingletonBehaviour<PerformaceCheck>.Instance.ChangeMode();
	}

	public override void OnTouch()
	{
		Debug.Log("+++ GfxModeChooser.OnTouch() : Void");

		// A negative id would give a negative remainder, so it is clamped to 0.
		PerformaceCheck.id = (PerformaceCheck.id + 1) % 4;
		if (PerformaceCheck.id < 0)
			PerformaceCheck.id = 0;
		SetMode();
	}
}
