using UnityEngine;

/// <summary>
/// The player's cash and total score.
/// </summary>
public static class Score
{
	/// <summary>
	/// Kept in PlayerPrefs; every change redraws the money labels (dispatcher id 113).
	/// </summary>
	public static int cash
	{
		get { return PlayerPrefs.GetInt("cash", 0); }
		set
		{
			PlayerPrefs.SetInt("cash", value);
			EventDispatcherMainMenu.UpdateCash();
		}
	}

	/// <summary>
	/// The best scores of every level of every season added up.
	/// </summary>
	public static int score
	{
		get
		{
			int sum = 0;
			foreach (Season season in SingletonBehaviour<LevelsManager>.Instance.seasons)
			{
				sum += season.TotalScore;
			}
			return sum;
		}
	}
}
