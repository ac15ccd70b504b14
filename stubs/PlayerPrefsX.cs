// Stand-in for the ArrayPrefs2 PlayerPrefs helper (PlayerPrefsX): bools and Vector3s kept in UnityEngine.PlayerPrefs.
using UnityEngine;

/// <summary>
/// Stores a bool as the int 1 or 0, and a Vector3 as three floats under key_x, key_y and key_z.
/// </summary>
public static class PlayerPrefsX
{
	public static bool GetBool(string name, bool defaultValue)
	{
		return PlayerPrefs.GetInt(name, defaultValue ? 1 : 0) == 1;
	}

	public static void SetBool(string name, bool value)
	{
		PlayerPrefs.SetInt(name, value ? 1 : 0);
	}

	public static Vector3 GetVector3(string key, Vector3 defaultValue)
	{
		return new Vector3(
			PlayerPrefs.GetFloat(key + "_x", defaultValue.x),
			PlayerPrefs.GetFloat(key + "_y", defaultValue.y),
			PlayerPrefs.GetFloat(key + "_z", defaultValue.z));
	}

	public static void SetVector3(string key, Vector3 vector)
	{
		PlayerPrefs.SetFloat(key + "_x", vector.x);
		PlayerPrefs.SetFloat(key + "_y", vector.y);
		PlayerPrefs.SetFloat(key + "_z", vector.z);
	}
}
