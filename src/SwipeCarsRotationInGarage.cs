/*
 * Turns horizontal drags into garage rotation speed. OnTouch records the start point and OnHold
 * keeps the x offset. Update passes that offset on and lets it fade.
 */
using UnityEngine;

public class SwipeCarsRotationInGarage : MenuButton
{	
	public Vector3 LastPositionVector = new Vector3();
	public Vector3 MoveVector;
	
	public override void OnTouch(Vector3 position)
	{
		Debug.Log("+++ SwipeCarsRotationInGarage");
		
		LastPositionVector = point;
	}
	
	public override void OnHold(Vector3 position)
	{
		Vector3 v = point - LastPositionVector;
		v.z = 0;
		v.y = 0;
		MoveVector = v;
	}
	
	float locktime = 0;
	
	void OnEnable()
	{
		// Input is held at zero for 0.25 s plus one frame after enabling.
		locktime=0.25f+Time.deltaTime;
		Update();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (locktime>=0) 
		{
		   MoveVector = Vector3.zero;
		   point = Vector3.zero;
		   locktime-=Time.deltaTime;
		}
		
		GarageRotation.extraSpeed = 5f * MoveVector.x;
		// Eases toward zero each frame; at 60 fps about 92% of x remains per frame.
		MoveVector.x = Mathf.Lerp(MoveVector.x, 0, Time.deltaTime * 5);
	}
}
