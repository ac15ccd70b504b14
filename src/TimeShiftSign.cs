/*
 * Tints the sign green while time shift is on and red while it is off. Each frame its fill is
 * driven from the remaining normalized time shift.
 */
using UnityEngine;

public class TimeShiftSign : MonoBehaviour
{
	public MeshSpoot meshSpot;
	public MeshSpoot meshSpotInvert;
	float timeScale;
	
	// Use this for initialization
	void Start ()
	{
		// Turns off selfControl so that Update alone sets meshSpot.time.
		meshSpot.selfControl = false;
		meshSpot.tween_as_cube_power_function = false;
	}

	void OnEnable()
	{
	    
	}

	// Update is called once per frame
	void Update ()
	{
		if (TimeControler.timeShiftOn) {
			meshSpot.renderer.material.SetColor("_TintColor", new Color(0.1f, 1.0f, 0.1f, 1));
		}
		else {
			meshSpot.renderer.material.SetColor("_TintColor", new Color(1.0f, 0.0f, 0.0f, 1));
		}
		// A normalized time shift of 0.3 gives a fill of 0.7.
		meshSpot.time = 1 - TimeControler.normalized_timeShift;
		meshSpotInvert.time = 0;
	}
}
