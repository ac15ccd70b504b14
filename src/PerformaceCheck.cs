using UnityEngine;

/// <summary>
/// The graphics mode the player chose: 0 auto, 1 low, 2 high, 3 ultra, kept in PlayerPrefs.
/// </summary>
public class PerformaceCheck : SingletonBehaviour<PerformaceCheck>
{
	/// <summary>
	/// Scenery and effects left out in the low mode.
	/// </summary>
	public GameObject[] details = new GameObject[0];

	static int _id;
	static bool loaded;

	public static int id
	{
		get
		{
			if (!loaded)
			{
				_id = PlayerPrefs.GetInt("gfx_mode", 0);
				loaded = true;
			}
			return _id;
		}
		set
		{
			_id = value;
			loaded = true;
		}
	}

	public static void Save()
	{
		PlayerPrefs.SetInt("gfx_mode", id);
	}

	/// <summary>
	/// Applies the mode: low hides the details, every other mode (auto too) shows them.
	/// </summary>
	public void ChangeMode()
	{
		foreach (GameObject go in details)
			go.SetActive(id != 1);
	}
}
