using UnityEngine;

/// <summary>
/// Runs the gameplay countdown as a normalized progress value from 0 to 1. Timeout is raised once
/// when it passes 1. While time shift is on, the clock stops until a limited time-shift budget runs
/// out. The tint and the mesh fill show the progress.
/// </summary>
public class Timer : SingletonBehaviour<Timer>
{
	MeshSpoot meshSpot;
	
	public float time = 0;
	
	bool finished = false;
	
	public float time_for_gameplay = 30f;

	public float timeShiftInGameplayUsed = 0;
	public bool frozenTime;
	
	public static bool haveToReset = false;
	
	// Use this for initialization
	void Start ()
	{
		meshSpot = GetComponent<MeshSpoot>();
		meshSpot.selfControl = false;
		meshSpot.tween_as_cube_power_function = false;
		
		time = 0.0f;
	}
	
	void OnEnable() {
		// The state is cleared only when the static haveToReset flag was set before this enable.
		if (!haveToReset) return;
		haveToReset = false;
		time = 0.0f;
		timeShiftInGameplayUsed = 0;
		finished = false;
	}
	
	float time_deltaScalar {
		// Gives the progress per second; with 30 s of gameplay it is 1/30.
		get { return 1/time_for_gameplay; }
	}
	
	// Update is called once per frame
	void Update ()
	{	
		// A budget of 0.25 equals 7.5 frozen seconds at 30 s of gameplay; after that the clock
		// runs even while shifting.
		if (TimeControler.timeShiftOn && timeShiftInGameplayUsed < 0.25f) {
			timeShiftInGameplayUsed += Time.deltaTime * time_deltaScalar;
			frozenTime = true;
		}
		else
		{
			time += Time.deltaTime * time_deltaScalar;
			frozenTime = false;
		}		
		
		if (!frozenTime)
		{
			renderer.material.SetColor("_TintColor",  new Color(0,(float)0x57/0xff,0.33f, (float)0x5c/0xff));
			
			
			// Dividing by the scalar gives the elapsed seconds. The check is true in the first
			// quarter of each second, which blinks the tint.
			if (time/time_deltaScalar - (int)(time/time_deltaScalar) < 0.25f)
			{
				if (time>0.5f)
				{
					renderer.material.SetColor("_TintColor",  new Color(1f,(float)0x05/0xff,0.05f, (float)0xca/0xff));
				} else {
					renderer.material.SetColor("_TintColor",  new Color(0.2f,(float)0x5a/0xff,0.33f, (float)0x66/0xff));
				}
			}
		}
		else
		{
			renderer.material.SetColor("_TintColor", new Color(1,(float)0x05/0xff,0.05f, (float)0xca/0xff));
		}
		
		
		
		// The tutorial and free ride keep the clock at zero, so timeout never fires there.
		if (GameplayManager.Instance.tutorialOn || GameplayManager.Instance.type == GameplayManager.GameplayMode.FREE_RIDE) time = 0;
		
		meshSpot.time = time;
		if (!finished && time>1.0f)
		{
			GameplayManager.Instance.TimeOutGameplay();
			finished = true;
		}
	}
}
