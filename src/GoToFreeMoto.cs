/*
 * Hides itself whenever enabled while the freemoto flag is off; a touch only logs.
 */
using UnityEngine;

public class GoToFreeMoto : MenuButton {
	void OnEnable()
	{
		if(!ResourcesData.freemoto.value)
		{
			gameObject.SetActive(false);
		}
	}
	
	public override void OnTouch()
	{
		Debug.Log("+++ GoToFreeMoto.Ontouch()");
	}
}
