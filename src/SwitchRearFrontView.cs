using UnityEngine;

/// <summary>
/// Cycles a camera through the anchor transforms.
/// </summary>
public class SwitchRearFrontView : MenuButton
{
	bool front = false;
	public Transform[] cameras;
	
	public Transform camera;
	
	public TextMesh textMesh;
	
	/// <summary>
	/// Static, so every instance shares one index; enabling resets it to 0 (the first anchor).
	/// </summary>
	static int cm_id = 0;
	
	
	void OnEnable() {
		cm_id = 0;
		camera.transform.position = cameras[0].position;
		camera.transform.rotation = cameras[0].rotation;
	}
	
	public override void OnTouch()
	{
        Debug.Log("+++ SwitchRearFrontView");
		
		BloonOnCameraMove.intensity = 1;
		
		// Increments before the modulo, so with 3 anchors touches go 1, 2, 0.
		Transform t = cameras[ (++cm_id)%cameras.Length ];
		camera.transform.position = t.position;
		camera.transform.rotation = t.rotation;
	}
}
