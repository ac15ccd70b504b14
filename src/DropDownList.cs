/*
 * Drives a drop-down menu: a touch toggles the state, shows or hides the listed items, stacks them
 * downward by their up and down spacing, and slides a cursor toward the list's end or back to the
 * up anchor. The static OnShow event makes every other enabled list collapse when one drops. In
 * edit mode Update recomputes the layout and snaps the cursor each frame.
 */
using UnityEngine;
using System;

[ExecuteInEditMode]
public class DropDownList : MenuButton {
	public bool drop_state; // true - drop, false - up

	public GameObject up_anchor;
	public GameObject cursor;

	public static Action<DropDownList> OnShow;

	Vector3 cursor_Spacing;

	public ObjectWithSpacing[] toShow;
	
	void Start() {
	}

	void OnOtherShow(DropDownList other) {
		if (other!=this) {
			drop_state = false;
			OnChangedState();
		}
	}

	void OnEnable() {
		OnShow += OnOtherShow;

		if (Application.isPlaying) {
			drop_state = false;
			cursor.transform.position = up_anchor.transform.position;
		} else {
			Update();
		}
		OnChangedState();
	}

	void OnDisable() {
		OnShow -= OnOtherShow;
	}
	
	void Update () {
		float k=1;
		if (Application.isPlaying) {
			k = Time.deltaTime*20;
		} else {
			OnChangedState();
		}
		if (drop_state) {
			cursor.transform.localPosition = Vector3.Lerp(cursor.transform.localPosition, cursor_Spacing, k);
		} else {
			cursor.transform.localPosition = Vector3.Lerp(cursor.transform.localPosition, up_anchor.transform.localPosition, k);
		}
	}

	void OnChangedState() {
		if (drop_state && OnShow!=null) {
			OnShow(this);
		}
		// Example: own down 1 and two items with up 0.5 and down 0.5 put the items at y -1.5 and
		// -2.5 and the cursor at -3.
		float spacing = gameObject.GetComponent<ObjectWithSpacing>().down;
		foreach (ObjectWithSpacing g in toShow) {
			g.gameObject.SetActive(drop_state);
			if (!g.gameObject.activeSelf) continue;

			spacing += g.up;
			Vector3 l = g.gameObject.transform.localPosition;
			l = new Vector3(l.x, -spacing, l.z);
			g.gameObject.transform.localPosition = l;
			spacing += g.down;
		}
		cursor_Spacing = new Vector3(up_anchor.transform.localPosition.x, -spacing, up_anchor.transform.localPosition.z);
	}
	
	override public void OnTouch() {
		Debug.Log("+++ DropDownList");
		drop_state = !drop_state;
		OnChangedState();
	}
}
