/*
 * Shows the steering wheel angle as a whole number on this object's TextMesh. On touch it has
 * GuiManager change the angle, then refreshes the text.
 */
using UnityEngine;

public class ChangeSteeringWheelAngle : MenuButton {
	
	private TextMesh text;
	
	void Awake()
    {
        text = GetComponent<TextMesh>();
    }
	
	void Start () 
	{
		UpdateText();
	}
	
	void Update () 
	{
	}
		
	private void UpdateText()
	{
		text.text = GuiManager.Instance.angleSteeringWheel.ToString("F0");
	}
	
	public override void OnTouch ()
	{
		Debug.Log ("+++ ChangeSteeringWheelAngle.OnTouch() : Void");
		
		GuiManager.Instance.ChangeSteeringWheelAngle();
		UpdateText();
	}
}
