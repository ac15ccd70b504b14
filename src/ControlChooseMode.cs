/*
 * Labels a TextMesh with the shared static steering mode and flips that mode on touch, refreshing
 * the label whenever it is enabled or touched.
 */
using UnityEngine;

public class ControlChooseMode : MenuButton {
	void OnEnable() {
		SetMode();
	}
	void SetMode() {
		string c = "CONTROL: ";	
		if (TouchSteering.controlType == ControlType.HARD) {
			c += "hard";
		}
		if (TouchSteering.controlType == ControlType.NORMAL) {
			c += "normal";
		}
		if (TouchSteering.controlType == ControlType.BUTTONS) {
			c += "buttons";
		}
		if (TouchSteering.controlType == ControlType.ACCEL) {
			c += "accel";
		}
		gameObject.GetComponent<TextMesh>().text=c;
	}
	override public void OnTouch() {
		Debug.Log("+++ ControlChooseMode.OnTouch() : Void");
		// From HARD or NORMAL a touch goes to BUTTONS; only BUTTONS and ACCEL alternate.
		if (TouchSteering.controlType == ControlType.BUTTONS) {
			TouchSteering.controlType = ControlType.ACCEL;
		} else {
			TouchSteering.controlType = ControlType.BUTTONS;
		}
		SetMode();
	}
}
