/*
 * A menu button that selects a level type: Awake picks a label from its LevelType and saves the
 * starting TextMesh colour, and Start prints that label. A touch restores the saved colour on
 * every ModeChoose of the same type and dims all others, then notifies the main menu dispatcher.
 */
using UnityEngine;

public class ModeChoose : MenuButton {
	public LevelType type;

	
	Color orginalColor;
	Color DISACTIVE = new Color(0.427f, 0.435f, 0.11f);
	string text;
	
	void Awake () {
		switch(type)
		{
			case LevelType.DriftBurner:
				text = "Drift Burner";
				break;
			case LevelType.DriftParking:
				text = "Drift Parking";
				break;
			case LevelType.Track:
				text = "Drift Track";
				break;
			default:
				text = string.Empty;
				break;
		}
		orginalColor = GetComponent<TextMesh>().color;
	}
	
	protected void TurnOn() 
	{
		GetComponent<TextMesh>().color = orginalColor;
		// Child 0 must carry a TextMesh, since both texts are recoloured together.
		transform.GetChild(0).GetComponent<TextMesh>().color = orginalColor;

	}
	
	protected void TurnOff() 
	{
		GetComponent<TextMesh>().color = DISACTIVE;
		transform.GetChild(0).GetComponent<TextMesh>().color = DISACTIVE;
	}
	
	void Start () {
		GetComponent<TextPrint>().SetText(text);
	}
	void Update () {
	}
	
	public override void OnTouch()
	{
		Debug.Log("+++ ModeChoose");

		// The scene is searched on each touch, so every ModeChoose present at that moment is
		// updated.
		ModeChoose[] modeChoose = FindObjectsOfType(typeof(ModeChoose)) as ModeChoose[];
		foreach(var c in modeChoose)
		{
			if(c.type != type) {
				c.TurnOff();

			}
			else
				c.TurnOn();
		}
		
		EventDispatcherMainMenu.Instance.OnShow(666); 
	}
	
}
