using UnityEngine;

/// <summary>
/// Base for menu buttons; subclasses override Init for their Start-time setup.
/// </summary>
public class MenuButton : Touchable {
	
	// Use this for initialization
	void Start () {
		Init();
	}
	
	protected virtual void Init()
	{
		
	}
	
}
