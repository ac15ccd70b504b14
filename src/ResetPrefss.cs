using UnityEngine;

public class ResetPrefss : MenuButton
{
	
	// Use this for initialization
	void Start()
	{
	
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	/// <summary>
	/// Only logs; no preferences are reset here.
	/// </summary>
	public override void OnTouch()
	{
		Debug.Log("+++ ResetPrefss");
	}
}
