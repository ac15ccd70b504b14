/*
 * Calls ChangeMenu once per enable, after more than five frames and over 0.25 real seconds.
 */
using UnityEngine;

public class SwitchToMainMenu : MonoBehaviour
{
	public CameraMenuParametrs cameraOnFinish;
	
	public bool first_show = true;
		
	float lastTime = 0f;
	bool finished = false;
	
	int frames;
	
	void OnEnable()
	{
		frames = 0;
		finished = false;
		
		// Real time is used, so the wait does not change with Time.timeScale.
		lastTime = Time.realtimeSinceStartup;
	}
	
	void Update()
	{
		frames++;
		if (!finished && frames>5 && Time.realtimeSinceStartup - lastTime>0.25f)
		{
			MainMenuManager.Instance.ChangeMenu(cameraOnFinish);
			
			finished = true;
		}
	}
}
