using System;
using UnityEngine;

/// <summary>
/// One of the game's achievements, kept in PlayerPrefs once earned.
/// </summary>
[Serializable]
public class Achievement
{
	PluginsConfiguration.Achievements id;

	public Achievement(PluginsConfiguration.Achievements id)
	{
		this.id = id;
	}

	string PrefsKey
	{
		get { return "achievement_" + id; }
	}

	/// <summary>
	/// Records the achievement the first time; later calls do nothing. showNotification is for a
	/// game service's pop-up, and there is no game service here.
	/// </summary>
	public void Achieve(bool showNotification)
	{
		if (PlayerPrefs.GetInt(PrefsKey, 0) == 1)
			return;

		PlayerPrefs.SetInt(PrefsKey, 1);
		Debug.Log("Achievement unlocked: " + id);
	}
}
