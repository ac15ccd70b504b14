/*
 * Menu button whose touch handler only writes a trace line to the log.
 */
using UnityEngine;

public class GoToLeaderboards : MenuButton {

	public GameObject Loading;
	
	void OnEnable()
	{
	}

	public override void OnTouch ()
	{
		Debug.Log("+++ GotoLeaderboards.Ontouch()");
	}
}
