using UnityEngine;

/// <summary>
/// Best score of every level, kept in PlayerPrefs.
/// </summary>
public class LeaderBoards : SingletonBehaviour<LeaderBoards>
{
	/// <summary>
	/// Keeps the ride's score as the current level's best when it beats the stored one.
	/// </summary>
	public void SaveNewScore()
	{
		Level level = LevelsManager.CurrentLevel;
		// No level has been set up yet, so there is no ride to save.
		if (level == null) return;

		if (GameplayScore.score > TopScoreForLevel(level))
			PlayerPrefs.SetInt(Key(level), GameplayScore.score);
	}

	/// <summary>
	/// The best score saved for the level, 0 if it was never played.
	/// </summary>
	public int TopScoreForLevel(Level level)
	{
		return PlayerPrefs.GetInt(Key(level), 0);
	}

	/// <summary>
	/// Level ids restart in every season, so the key holds both ids.
	/// </summary>
	static string Key(Level level)
	{
		return "top_score_" + level.season.id + "_" + level.id;
	}
}
