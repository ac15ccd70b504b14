/*
 * Describes one season, an ordered group of Level children, and decides whether it is unlocked. A
 * season is available through its tutorial flag, a global all-unlocked switch, a stored
 * PlayerPrefs flag, or the previous season's summed top scores reaching PointsToUnlock. The first
 * time that threshold is met, the getter itself saves the flag and marks a new qualification. The
 * id is also the index into the LevelsManager seasons list, so PreviousSeason and IsLast need that
 * list ordered by id.
 */
using UnityEngine;
using Stuff;
using System.Collections.Generic;
using System;
[ExecuteInEditMode()]
public class Season : MonoBehaviour, IComparable<Season>
{
    public int PointsToUnlockFromPreviousSeason = 1000;

    #region Non Configurable

    public int id;
    public bool tutorial;

    public Transform[] EasterEggAnchor0;

    public string season_name;

    [SerializeField]
    public List<Level> levels = new List<Level>();

    [HideInInspector]
    public Season PreviousSeason
    {
        get
        {
            // Season 0 has no predecessor; the others index the seasons list by id - 1.
            if (id == 0) return null;
            else return SingletonBehaviour<LevelsManager>.Instance.seasons[id - 1];
        }
    }
    public bool AvailableFreeRide
    {
        get { return SingletonBehaviour<GameManager>.Instance.allSeasonsUnlocked || Score_Needed_To_Unlock_FreeRide < Score.score; }
    }
    public static bool ExtraFeeForUnlock
    {
        get { return PlayerPrefsX.GetBool("feeforunlock", false); }
        set
        {
            PlayerPrefsX.SetBool("feeforunlock", value);
        }
    }
    /// <summary>
    /// With id 2 this is 3 * 1500 = 4500, or 2250 with ExtraFeeForUnlock; AvailableFreeRide needs
    /// the score to be strictly greater.
    /// </summary>
    public int Score_Needed_To_Unlock_FreeRide
    {
        get
        {
            int divider = ExtraFeeForUnlock ? 2 : 1;
            return (id + 1) * 1500 / divider;
        }
    }
    
    public bool IsLast
    {
        get
        {

            return id == SingletonBehaviour<LevelsManager>.Instance.seasons.Count - 1;
        }
    }


    bool _NewQualification;
    /// <summary>
    /// Reading this calls Availabe, which may set the flag, so the first read after the threshold
    /// is met already returns true.
    /// </summary>
    public bool NewQualification
    {
        get { 
            if(Availabe) return _NewQualification;
            return false;
        }
    }
    public void ConsumeNotification_Qualification() { _NewQualification = false; }

    /// <summary>
    /// Saves this season's unlock flag and fires OnSeasonUnlockedForPaid if it has subscribers; the
    /// last season returns at once.
    /// </summary>
    public void Unlock()
    {
        if (IsLast) return;

        PlayerPrefsX.SetBool("season" + id, true);
        if (id == 2) AchievementsManager.Unlock2ndSeason.Achieve(false);

        _NewQualification = false;

		if (LevelsManager.OnSeasonUnlockedForPaid != null){
			LevelsManager.OnSeasonUnlockedForPaid();
			Debug.LogWarning("ODSFDSFDSFDSF");
		}
    }
    /// <summary>
    /// The getter has side effects. On the first call where the tutorial has ended and the previous
    /// season's TotalScore reaches PointsToUnlock, it writes the PlayerPrefs flag, updates
    /// LevelsManager and sets _NewQualification. Later calls take the stored-flag branch. The last
    /// season reports false even when all seasons are unlocked.
    /// </summary>
    public bool Availabe
    {
        get
        {
            if (IsLast) return false;

            if (tutorial || SingletonBehaviour<GameManager>.Instance.allSeasonsUnlocked)
                return true;

            if (PlayerPrefsX.GetBool("season" + id, false) == false)
            {

                // Uses <=, so reaching the threshold exactly is enough to unlock.
                if (GameplayManager.TutorialEnded && PointsToUnlock <= PreviousSeason.TotalScore)
                {
                	PlayerPrefsX.SetBool("season"+id, true);
                    SingletonBehaviour<LevelsManager>.Instance.Update_LastSeasonUnlockedField();
                    this._NewQualification = true;


                    if (id == 2) AchievementsManager.Unlock2ndSeason.Achieve(false);
                    return true;
                }
                else
                {
                    this._NewQualification = false;
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        private set { }
    }
    /// <summary>
    /// Sum of the leaderboard top scores over this season's levels, recomputed on every read.
    /// </summary>
    public int TotalScore
    {

        get
        {
            int sum = 0;
            foreach (Level level in this.levels)
            {
                sum += SingletonBehaviour<LeaderBoards>.Instance.TopScoreForLevel(level);
            }
            return sum;
        }
    }
    [HideInInspector]
    public int PointsToUnlock
    {
        get
        {
            // The first two seasons need no points. The default 1000 becomes 500 with
            // ExtraFeeForUnlock.
            if (id == 0 || id == 1) return 0;
            int divider = ExtraFeeForUnlock ? 2 : 1; return PointsToUnlockFromPreviousSeason / divider;



        }
    }

    #endregion
    public GameObject enviro;
    public PluginsConfiguration.Leaderboards leaderboard;    

	
	void Update () {
	
	}
	
	public bool setuped;
	/// <summary>
	/// Runs once per instance. It gathers Level components on the direct children, sorts them by
	/// Level's own ordering and points each back at this season. Later calls do nothing while
	/// setuped stays true.
	/// </summary>
	public void Load()
	{
		
		if(setuped == false) {
			
			Debug.Log("SEASON LOAD");
			
			levels = HierarchyUtilities.GetListOfComponentsInChildren<Level>(this.gameObject);
			levels.Sort();
			levels.ForEach(level => level.season = this);
			
			setuped = true;
		}
	}
	
    #region IComparable[Season] Members
    /// <summary>
    /// Orders seasons by ascending id.
    /// </summary>
    public int CompareTo(Season other)
    {
        return id.CompareTo(other.id);
    }
    #endregion
}
