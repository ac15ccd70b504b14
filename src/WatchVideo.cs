using UnityEngine;

/// <summary>
/// Counters of the free-cash videos, kept in PlayerPrefs so they carry over between sessions.
/// </summary>
public static class WatchVideo
{
	/// <summary>
	/// Gameplays counted since the free-cash video was consumed.
	/// </summary>
	public static int NumberOfVideoCashCounter
	{
		get { return PlayerPrefs.GetInt("NumberOfVideoCashCounter", 0); }
		set { PlayerPrefs.SetInt("NumberOfVideoCashCounter", value); }
	}

	/// <summary>
	/// How many free-cash videos the player has watched.
	/// </summary>
	public static int NumberOfCashWatched
	{
		get { return PlayerPrefs.GetInt("NumberOfCashWatched", 0); }
	}
}
