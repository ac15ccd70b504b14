/*
 * A menu button whose touch only writes a log line.
 */
using UnityEngine;

public class ChangeCameraButton : MenuButton {

	void Start () {
	
	}

	public override void OnTouch(){
		
		Debug.Log("+++ ChangeCameraButton");
	}

	void Update () {
	
	}
}
