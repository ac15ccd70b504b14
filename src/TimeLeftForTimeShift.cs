using UnityEngine;

public class TimeLeftForTimeShift : MonoBehaviour
{
	public TextMesh min;
	public TextMesh sec;
	public TextMesh vibrator;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{		
		float secondsLeft = TimeControler.TimeToRespawn;
		
		// Whole minutes, so 90 seconds shows 1 while seconds show 30.
		min.text = ((int)(secondsLeft/60.0f)).ToString("F0");
		int seconds = ((int)secondsLeft)%60;
		if (seconds == 1) {
			sec.text = "0 1";
		}
		else if (seconds < 10) {
			sec.text = "0" + seconds.ToString("F0");
		}
		else if (seconds < 20) {
			sec.text = " " + seconds.ToString("F0");
		}
		else 
			sec.text = seconds.ToString("F0");
		
		// Colon blinks: hidden on even seconds, shown on odd ones.
		vibrator.text = seconds % 2 ==0 ? " " : ":";
	}
}
