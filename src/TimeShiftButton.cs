/*
 * Toggles time shift, but only while GameplayManager reports steering; the T key takes the same
 * path.
 */
using UnityEngine;

public class TimeShiftButton : MenuButton
{
	public GameObject info;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	void OnEnable()
	{
		info.SetActive(false);
	}
	
	public override void OnTouch ()
	{
		Debug.Log("+++ TimeShiftButton");
		
		if (GameplayManager.Instance.stearing)
		{
			TimeControler.TimeShiftOnOff();
			
			// The info object appears only when time shift has just turned on during a tutorial
			// season; in every other case it is hidden.
			if (TimeControler.timeShiftOn) {
				if (LevelsManager.CurrentSeason.tutorial) {
					info.SetActive(true);
				}
				else {
					info.SetActive(false);
				}
			}
			else {
				info.SetActive(false);
			}
		}
	}

	void Update()
	{
		if (Input.GetKeyUp(KeyCode.T)) {
			OnTouch();
		}
	}
}
