using UnityEngine;

/// <summary>
/// Writes the hours, minutes and seconds of time_span as two-digit text. The text changes only when
/// a caller invokes OnUpdate.
/// </summary>
public class TimeCounter : MonoBehaviour
{
	public System.TimeSpan time_span;
	
	public TextMesh hours;
	public TextMesh minutes;
	public TextMesh seconds;
	
	int hours_value;
	int minutes_value;
	int seconds_value;
	
	void Awake()
	{
	}
	
	public void OnUpdate()
	{
		// Hours is the TimeSpan component from 0 to 23, so whole days are not shown.
		hours_value = time_span.Hours;
		minutes_value = time_span.Minutes;
		seconds_value = time_span.Seconds;
		
		// Pads a single digit, so 7 shows as "07".
		if (hours_value<10) hours.text = "0"+hours_value;
		else hours.text = ""+hours_value;
		
		if (minutes_value<10) minutes.text = "0"+minutes_value;
		else minutes.text = ""+minutes_value;
		
		if (seconds_value<10) seconds.text = "0"+seconds_value;
		else seconds.text = ""+seconds_value;
	}
}
