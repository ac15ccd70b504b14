/*
 * A menu button that cycles through modesStrings: each touch advances id, shows that string
 * through TextSwap and notifies the main menu dispatcher.
 */
using UnityEngine;

public class ModeSwap : MenuButton {
	
	public string[] modesStrings;
	int id; 
	
	void Start () {
		GetComponent<TextSwap>().Swap(modesStrings[id]);
		ResetId();
		SetText();
	}
	void Update () {
	}
	
	void IterId()
	{
		// Wraps back to 0 after the last entry; with three strings, id 2 becomes 0.
		id = (id +1) % modesStrings.Length;
	}
	
	public int ResetId()
	{
		return id = 0;
	}
	
	public void SetText()
	{
		GetComponent<TextSwap>().Swap(modesStrings[id]);
	}
	
	public override void OnTouch()
	{
		Debug.Log("+++ ModeSwap");
		IterId();
		SetText();
		
		EventDispatcherMainMenu.Instance.OnShow(666); 
		
	}
	
	
}
