/*
 * Toggles the static SoundManager.musicOn on touch and shows the current setting as "MUSIC: on" or
 * "MUSIC: off" on this object's TextMesh.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class MusicOnOff : MenuButton
{
	void OnEnable()
	{
		SetMode();
	}

	void SetMode()
	{
		string mode = "MUSIC: ";
		if(SoundManager.musicOn)
			mode += "on";
		if(!SoundManager.musicOn)
			mode += "off";

		GetComponent<TextMesh>().text = mode;
	}

	public override void OnTouch()
	{
		Debug.Log("+++ MusicOnOff");

        SoundManager.musicOn = !SoundManager.musicOn;
		SetMode();
	}
}
