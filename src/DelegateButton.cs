/*
 * Forwards a menu touch to an IDelegateForButton component on a chosen GameObject.
 */
using UnityEngine;

using Stuff;

public class DelegateButton : MenuButton {
	public GameObject ObjectWith_IDelegateForButton;
	IDelegateForButton _IDelegateForButton;

	private void Start() {
		if (ObjectWith_IDelegateForButton==null) {
			return;
		}
		_IDelegateForButton = (IDelegateForButton)ObjectWith_IDelegateForButton.GetComponent(typeof(IDelegateForButton));
	}
	
	override public void OnTouch() {
		Debug.Log("+++ DelegateButton.OnTouch() : Void");
		if (ObjectWith_IDelegateForButton==null) {
			return;
		}
		// Repeats the lookup when a touch comes before Start has run or found the component.
		if (_IDelegateForButton==null) {
			Start();
		}
		_IDelegateForButton.OnTouch();
	}
}
