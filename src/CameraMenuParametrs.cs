/*
 * Holds one menu's camera settings, set in the inspector. Menus sort by id. A gameplay camera
 * takes its start point from the current level when that level has one.
 */
using UnityEngine;
using System;

[ExecuteInEditMode]
public class CameraMenuParametrs : MonoBehaviour, IComparable<CameraMenuParametrs>
{
	public bool showCar = true;
	public bool gameplay_camera;
	public bool super_fast_camera;
	
	public Transform DefaultStartPosition;
	public float speed = 1.0f;
	public bool constantBrake;
	public bool constantStearMax;
	public bool dontTouchCar;
	public bool podMenu;
	
	public Transform StartPoint
	{
		get
		{
			// If this is not a gameplay camera, or the level has no start point,
			// DefaultStartPosition is returned.
			if(gameplay_camera && LevelsManager.CurrentLevel.startPoint!=null)
				return LevelsManager.CurrentLevel.startPoint;
            return DefaultStartPosition;
		}
	}
	
	public ContinueMenuControler continueMenuControler;
	
	public float[] cameraDepth;
	
	public bool preview;
	
	public int id;
	
	void Update()
	{
	}
	
	public int CompareTo(CameraMenuParametrs other)
	{
		return this.id.CompareTo(other.id);
	}
}
