/*
 * Positions a glow at each touch and fades its shader tint. A touch sets a target color and boosts
 * the blend speed to 10. Each frame, the tint chases the target while the target decays to black.
 */
using System;
using UnityEngine;

public class FingerPrint : MonoBehaviour {

	Vector3 CurrentPosition;

	Color goalColor = Color.black;
	Color currentColor = Color.black;
	float  diffusion_speed = 1;

	void Awake()
	{
		CurrentPosition = transform.localPosition;
	}

	void OnEnable()
	{
		goalColor = Color.black;
		currentColor = Color.black;
	}

	public void OnTouch(Color goalColor , Vector3 position)
	{
		this.goalColor = goalColor;
		this.diffusion_speed = 10;
		OnTouch(position);
	}

	public void OnTouch(Vector3 position)
	{
		Debug.Log("+++ FingerPrint.OnTouch(Color, Vector3) : Void");
		transform.position = position;
	}

	void Update()
	{
		// Speed drifts back toward 1 each frame.
		diffusion_speed = Mathf.Lerp(diffusion_speed , 1 , Time.deltaTime);
		currentColor = Color.Lerp(currentColor ,   goalColor , Time.deltaTime*diffusion_speed);
		goalColor = Color.Lerp(goalColor ,   Color.black , Time.deltaTime *diffusion_speed);
		renderer.material.SetColor("_TintColor" ,currentColor);
	}
}
