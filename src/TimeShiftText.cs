using UnityEngine;

/// <summary>
/// Shows TimeControler.timeShift to four decimals, with an optional label.
/// </summary>
public class TimeShiftText : MonoBehaviour
{
	TextMesh text;
	public bool prefix;
	
	int id = 112;
	
	void Awake() {
		text = GetComponent<TextMesh>();
		// Subscribes in Awake and unsubscribes in OnDestroy. It reacts only to main-menu update
		// events whose id equals its own.
		EventDispatcherMainMenu.Update += UpdateText;
		
		UpdateText(id);
	}
	
	void OnDestroy() {
		EventDispatcherMainMenu.Update -= UpdateText;
	}
	
	void UpdateText(int _id)
	{
		if (_id == id) {
			string  add = string.Empty;
			if (prefix) add = "BULLET TIME: ";
			text.text = add + TimeControler.timeShift.ToString("F4");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
