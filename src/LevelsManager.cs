using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Holds the seasons and the level being played; the level chosen on a level tile becomes the
/// current one, and before any choice it is the tutorial until the player skips it for good.
/// </summary>
public class LevelsManager : SingletonBehaviour<LevelsManager>
{
	/// <summary>
	/// Raised by Season.Unlock.
	/// </summary>
	public static Action OnSeasonUnlockedForPaid;

	/// <summary>
	/// Index in the list == Season.id.
	/// </summary>
	public List<Season> seasons = new List<Season>();
	public Level tutorial;

	static Level currentLevel;

	/// <summary>
	/// Id of the last season whose unlock is saved.
	/// </summary>
	int lastSeasonUnlocked;

	/// <summary>
	/// The chosen level, or while none is chosen the tutorial, and once the player has asked not to see
	/// it again ("tutorial" 0) the first level of the season after it. Read in edit mode too (by
	/// CameraMenuParametrs), so it gives null rather than throwing when there is no manager.
	/// </summary>
	public static Level CurrentLevel
	{
		get
		{
			if (currentLevel != null) return currentLevel;
			if (Instance == null) return null;
			if (PlayerPrefs.GetInt("tutorial", 1) == 0)
				return Instance.seasons[Instance.seasons.IndexOf(Instance.tutorial.season) + 1].levels[0];
			return Instance.tutorial;
		}
	}

	/// <summary>
	/// The season of the current level; the first season when that level has none yet.
	/// </summary>
	public static Season CurrentSeason
	{
		get
		{
			Level level = CurrentLevel;
			if (level != null && level.season != null) return level.season;
			if (Instance != null && Instance.seasons.Count > 0) return Instance.seasons[0];
			return null;
		}
	}

	void Awake()
	{
		seasons.Sort();
		seasons.ForEach(s => s.Load());
		Update_LastSeasonUnlockedField();
	}

	void OnEnable()
	{
		ChooseLevel.OnChooseLevelAction += OnChooseLevel;
	}

	void OnDisable()
	{
		ChooseLevel.OnChooseLevelAction -= OnChooseLevel;
	}

	void OnChooseLevel(Level level)
	{
		currentLevel = level;
	}

	/// <summary>
	/// Shows the current season's environment and the current level's objects, and hides the
	/// others.
	/// </summary>
	public void StartGameplay()
	{
		Season currentSeason = CurrentSeason;
		Level level = CurrentLevel;
		foreach (Season season in seasons)
		{
			if (season.enviro != null)
				season.enviro.SetActive(season == currentSeason);
			foreach (Level l in season.levels)
				l.gameObject.SetActive(l == level);
		}
	}

	/// <summary>
	/// Hides every level's objects; the environment stays as the menu's backdrop.
	/// </summary>
	public void StopGameplay()
	{
		foreach (Season season in seasons)
		{
			foreach (Level l in season.levels)
				l.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Season.Availabe calls this when it saves a season's unlock. Reads the saved unlocks
	/// ("season" + id, as Season writes them) rather than Availabe, whose getter would unlock
	/// again.
	/// </summary>
	public void Update_LastSeasonUnlockedField()
	{
		foreach (Season season in seasons)
		{
			if (PlayerPrefsX.GetBool("season" + season.id, false))
				lastSeasonUnlocked = Mathf.Max(lastSeasonUnlocked, season.id);
		}
	}
}
