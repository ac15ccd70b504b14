/*
 * A held touch on the panel sets a goal for the cursor, which Update eases toward; a touch resets
 * both to the origin. The static goal persists through PlayerPrefsX across disable and enable.
 */
using UnityEngine;

public class CameraChanger : MonoBehaviour {

	public ButtonWithDelegate panel;

	public GameObject cursor;

	public static Vector3 cursor_goal = Vector3.zero;
	
	private float onHoldTime;
	void Start () {
	
		panel.OnHoldAction += OnHold;
		panel.OnTouchAction += OnTouch;
	}

	void OnEnable(){
		cursor_goal = PlayerPrefsX.GetVector3("camera_c_g", Vector3.zero);
	}

	void OnDisable(){
		PlayerPrefsX.SetVector3("camera_c_g", cursor_goal);
	}

	void OnHold(){
		onHoldTime += Time.deltaTime;
		// Holds shorter than 0.1 s in total are ignored, and the timer is cleared only in OnTouch.
		if(onHoldTime < 0.1f) return;
		cursor_goal = transform.InverseTransformPoint(panel.point);
	}

	void OnTouch(){
		Debug.Log("+++ CameraChanger");
		
		cursor_goal = Vector3.zero;
		cursor.transform.localPosition = Vector3.zero;
		onHoldTime = 0;
	}

	void Update () 
	{
		cursor.transform.localPosition = Vector3.Lerp( cursor.transform.localPosition, cursor_goal, Time.deltaTime);
	}
}
