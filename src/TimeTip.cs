using UnityEngine;

/// <summary>
/// Shows the cursors and pulses its scale during the last 15% of the gameplay timer.
/// </summary>
public class TimeTip : MonoBehaviour
{
	public GameObject[] cursors;
	bool On = false;
	public float start_scale = 0.020609f;
	
	void OnEnable()
	{
		On = false;
		foreach(GameObject go in cursors) {
			 go.SetActive(false);
		}
	}
	
	void Update()
	{
		if (Timer.Instance.time > 0.85f)
		{
			// Changes the cursors only when the state flips, not on every frame.
			if (!On)
			{
				On = true;
				foreach(GameObject go in cursors) {
					 go.SetActive(true);
				}
			}
		}
		else
		{
			if (On) {
				On = false;
				foreach(GameObject go in cursors) {
					 go.SetActive(false);
				}
			}
		}
		
		if (On)
		{
			// Scales by ±5% about once a second, since 6.28 is roughly 2π.
			transform.localScale = start_scale * Vector3.one*(1 + 0.05f*Mathf.Sin(6.28f*Time.time));
		}
	}
}
