/*
 * Menu button whose touch only writes a trace line to the log.
 */
using UnityEngine;

public class GoToAchievements : MenuButton {
	public GameObject Loading;
	void OnEnable()
	{
	}
	public override void OnTouch ()
	{
		UnityEngine.Debug.Log("+++ GoToAchievements.OnTouch()");
	}
}
