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
		float num = TimeControler.TimeToRespawn;
		
		// Whole minutes, so 90 seconds shows 1 while seconds show 30.
		min.text = ((int)(num/60.0f)).ToString("F0");
		int value = ((int)num)%60;
		if (value == 1) {
			sec.text = "0 1";
		}
		else if (value < 10) {
			sec.text = "0" + value.ToString("F0");
		}
		else if (value < 20) {
			sec.text = " " + value.ToString("F0");
		}
		else 
			sec.text = value.ToString("F0");
		
		// Colon blinks: hidden on even seconds, shown on odd ones.
		vibrator.text = value % 2 ==0 ? " " : ":";
	}
}
