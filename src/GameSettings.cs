/*
 * Static game-wide counters and flags kept in PlayerPrefs, most cached in static fields after the
 * first read. The total-gameplays value uses -1 as a not-yet-loaded marker, and each boolean has
 * its own init flag. The sessions counter increments its stored value once per run. Setting the
 * paid-user flag also notifies the ShowBonus callback, and the two more-games flags are constant
 * false.
 */
using UnityEngine;

public class GameSettings 
{ 
    /// <summary>
    /// Only held in memory here, so it starts at 0 on each run.
    /// </summary>
    public static int NUMBER_OF_GAMEPLAYS_SINCE_STARTUP;
    /// <summary>
    /// -1 marks not yet read from PlayerPrefs; any stored count is 0 or more.
    /// </summary>
    static int _number_of_total_gameplays = -1;
    public static int NUMBER_OF_TOTAL_GAMEPLAYS
    {
        get
        {
            if (_number_of_total_gameplays == -1)
            {
                _number_of_total_gameplays = PlayerPrefs.GetInt("nof_gameplays", 0);
            }
            return _number_of_total_gameplays;
        }
        set
        {
            if (_number_of_total_gameplays == -1)
            {
                _number_of_total_gameplays = PlayerPrefs.GetInt("nof_gameplays", 0);
            }
            _number_of_total_gameplays = value;
            PlayerPrefs.SetInt("nof_gameplays", _number_of_total_gameplays);
            // Runs on every set above 500, so 501 and 502 each call Achieve(false) again.
            if (_number_of_total_gameplays > 500)
            {
                AchievementsManager.DriftAddicted.Achieve(false);
            }
        }
    }
    public static int NUMBER_OF_SESSIONS
    {
        get
        {

            // The first read in a run adds one and stores it; later reads return the stored value
            // unchanged. A stored 4 gives 5 on the first read and 5 afterwards.
            var numberOfSessions = PlayerPrefs.GetInt("nof_sessions", 0);
            if (!number_of_sessions_field_setuped)
            {
                numberOfSessions++;
                PlayerPrefs.SetInt("nof_sessions", numberOfSessions);
                number_of_sessions_field_setuped = true;
            }
            return numberOfSessions;
        }
    }
    static bool number_of_sessions_field_setuped = false;

    /// <summary>
    /// Each init flag tells whether its value has been loaded, so PlayerPrefsX is read at most once
    /// per flag unless a setter runs first.
    /// </summary>
    static bool is_paid_user_init = false;
    static bool is_paid_user = false;
    static bool is_high_monetization_user_init = false;
    static bool is_high_monetization_user = false;
    public static bool IS_PAID_USER
    {
        get
        {
            if (!is_paid_user_init)
            {
                is_paid_user = PlayerPrefsX.GetBool("paid_user", false);
                is_paid_user_init = true;

            }
            return is_paid_user;
        }
        set
        {
            is_paid_user = value;
            is_paid_user_init = true;
            PlayerPrefsX.SetBool("paid_user", value);
            // The delegate may have no listeners, hence the null check before calling it.
            if (ShowBonus.UpdateBonusObjects != null)
                ShowBonus.UpdateBonusObjects();
        }
    }
    public static bool IS_HIGH_MONETIZATION_USER
        {
            get
            {
                if (!is_high_monetization_user_init)
                {
                    is_high_monetization_user = PlayerPrefsX.GetBool("high_monetization_user", false);
                    is_high_monetization_user_init = true;
                }
                return is_high_monetization_user;

            } set
            {
                is_high_monetization_user = value;
                is_high_monetization_user_init = true;
                PlayerPrefsX.SetBool("high_monetization_user", value);
            }
        }
    /// <summary>
    /// Not cached: each read and write goes straight to PlayerPrefsX.
    /// </summary>
    public static bool FACEBOOK_LIKED
    {
        get
        {

            return PlayerPrefsX.GetBool("fb_liked", false);
        }
        set
        {
            PlayerPrefsX.SetBool("fb_liked", value);
        }
    }

    /// <summary>
    /// Constant false; nothing is read from storage.
    /// </summary>
    public static bool SHOW_MOREGAMES_ON_EXIT
    {
        get
        {
            return false;
        }
    }
    public static bool SHOW_MOREGAMES_AFTER_GAMEPLAY
    {
        get
        {
            return false;
        }
    }

    static float last_showed_more_games = 0;
}
