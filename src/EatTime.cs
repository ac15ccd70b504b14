/*
 * Resets the shared static TimeControler.timeShift to zero when touched.
 */
using UnityEngine;

public class EatTime : MenuButton {
	public EatTime() {
	}
	override public void OnTouch() {
		Debug.Log("+++ EatTime.OnTouch() : Void");
		
		TimeControler.timeShift = 0;
	}
}
