using UnityEngine;

/// <summary>
/// Hides the linked object on enable, then flips its active state on each touch.
/// </summary>
public class ToogleOtherObject : MenuButton
{
	public GameObject other;
	
	void OnEnable() {
		other.SetActive(false);	
	}
	
	public override void OnTouch ()
	{
        Debug.Log("+++ ToogleOtherObject");
		other.SetActive(!other.activeSelf);
	}
}
