/*
 * Shows one set of objects and hides another when the bonus applies, which is for paid users or
 * after more than four sessions; invoking UpdateBonusObjects re-runs OnEnable to apply the choice
 * again.
 */
using System;
using UnityEngine;

public class ShowBonus : MonoBehaviour {

    public GameObject[] objects_to_show_on_bonus;
    public GameObject[] objects_to_hide_on_bonus;
    public static Action UpdateBonusObjects;

    /// <summary>
    /// An unpaid user qualifies at 5 sessions but not at 4.
    /// </summary>
    public static bool IS_BONUS { get { return GameSettings.IS_PAID_USER || GameSettings.NUMBER_OF_SESSIONS > 4; } }
	// Use this for initialization
	void OnEnable () {

        UpdateBonusObjects += OnEnable;
	    var isBonus = ShowBonus.IS_BONUS;
	    foreach (var go in objects_to_show_on_bonus)
	        go.SetActive(isBonus);

        foreach (var go in objects_to_hide_on_bonus)
            go.SetActive(!isBonus);
	}

    void OnDisable()
    {

        UpdateBonusObjects -= OnEnable;

    }

}
