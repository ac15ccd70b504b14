/*
 * Shows the steering wheel size as a whole percentage, so 0.75 becomes "75%". On touch it has
 * GuiManager change the size, then refreshes the label.
 */
using UnityEngine;

public class ChangeSteeringWheelSize : MenuButton {
	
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
		text.text = (GuiManager.Instance.sizeSteeringWheel*100).ToString("F0") + "%";
	}
	
	public override void OnTouch ()
	{
		Debug.Log ("+++ ChangeSteeringWheelSize.OnTouch() : Void");
		
		GuiManager.Instance.ChangeSteeringWheelSize();
		UpdateText();
	}
}
