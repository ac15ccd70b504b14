/*
 * Cycles the control scheme between steering wheel and buttons on each touch. It starts from the
 * scheme stored in GuiManager and shows the matching label and control object.
 */
using UnityEngine;

public class SwapControls : MenuButton 
{
	public Transform buttons;
	public Transform wheel;
	
	public string[] controlStrings;
	
	int id;
	
	void Start () 
	{
		Load();
		GetComponent<TextSwap>().Swap(controlStrings[id]);
		SetText();
	}
	
	void Update () 
	{
	}
	

	
	void Load() {
		id = (int) GuiManager.Instance.controlType;
	}
	
	void IterId() {
		// Wraps with modulo, so with two strings the index goes 0, 1, 0.
		id = (id += 1) % controlStrings.Length;
	}
	
	public void SetText() {
		GetComponent<TextSwap>().Swap(controlStrings[id]);
		
		// An index that matches neither scheme only changes the label; it leaves both objects and
		// GuiManager as they are.
		if (id == (int)GuiManager.Controls.WHEEL)  {
			wheel.gameObject.SetActive(true);
			buttons.gameObject.SetActive(false);
			GuiManager.Instance.SetWheelControls();
		}
		else if (id == (int)GuiManager.Controls.BUTTONS) {
			wheel.gameObject.SetActive(false);
			buttons.gameObject.SetActive(true);
			GuiManager.Instance.SetButtonControls();
		}
	}
	
	public override void OnTouch ()
	{
		Debug.Log("+++ SwapControls");
		
		IterId();
		SetText();
	}
}
