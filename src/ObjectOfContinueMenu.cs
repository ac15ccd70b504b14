/*
 * Decides, when TurnOn is called, whether this continue-menu entry should appear, using a
 * condition chosen by its type. If the condition passes, the object activates and reports to the
 * ContinueMenuControler found through Get_From_Brotherhood. For a gameplay-end menu it also runs
 * the GameplayManager interstitial step. Otherwise the controller moves on with Next. Static
 * fields tie the instances together: blockExtras lets only one extra object pass, and
 * weapon_offset counts WEAPON checks across all of them.
 */
using System;
using UnityEngine;
using Stuff;
using Random = UnityEngine.Random;

public class ObjectOfContinueMenu : MonoBehaviour
{
    public NotificationTypeInMenu type = NotificationTypeInMenu.DEFAULT;
    public bool GameplayEndMenu = false;

    /// <summary>
    /// Incremented on each WEAPON evaluation and shared across instances.
    /// </summary>
    public static int weapon_offset = 0;
    public static bool blockExtras = false; 
    public bool isExtraObject = false;

    public MeshRenderer targetRend;
    public ButtonWithDelegate button;
    
    ContinueMenuControler _continueMenuControler;

    /// <summary>
    /// Once blockExtras is set, an extra object is refused without evaluating its condition. The
    /// first extra that passes sets the flag, and nothing in this class clears it.
    /// </summary>
    public bool TurnOnAndBrake(Func<bool> function)
    {
        if (isExtraObject && blockExtras)
            return false;

        if (function())
        {
            if (isExtraObject)
                blockExtras = true; 

            return true;
        }

        return false;
    }

    public virtual void TurnOn()
    {
        // Types not handled below keep this always-false condition.
        Func<bool> _function = () => { return false; };

        switch (type)
        {
            case NotificationTypeInMenu.ANOTHER_GAME:
                // Gives three independent chances, each with its own random roll.
                // High-monetization users get a quarter of the interstitial probability and paid
                // users a seventh, both only after more than three gameplays this run. Any user
                // with more than three sessions and over sixty total gameplays gets the all-users
                // probability. With a probability of 0.4, the first two come to 0.1 and about
                // 0.057.
                _function = () =>
                {
                    if (GameSettings.IS_HIGH_MONETIZATION_USER && GameSettings.NUMBER_OF_GAMEPLAYS_SINCE_STARTUP > 3 &&
                        (UnityEngine.Random.value < ResourcesData.ourInsterestitialProbability.value / 4f))
                    {
                        return true;
                    }

                    if (GameSettings.IS_PAID_USER && GameSettings.NUMBER_OF_GAMEPLAYS_SINCE_STARTUP > 3 &&
                        (UnityEngine.Random.value < ResourcesData.ourInsterestitialProbability.value / 7f))
                    {
                        return true;
                    }

                    if (   GameSettings.NUMBER_OF_SESSIONS > 3 && GameSettings.NUMBER_OF_TOTAL_GAMEPLAYS > 60 && (UnityEngine.Random.value < ResourcesData.ourInsterestitialProbabilityForAllUsers.value))
                    {
                        return true;
                    }

                    return false;
                };
                Debug.Log("+++ 1 TurnOn()");
                break;
            case NotificationTypeInMenu.DRIFT_ZONE2:
                _function = () => { return false; };
                Debug.Log("+++ 2 TurnOn()");
                break;
            case NotificationTypeInMenu.BEST_CHOICE:
                // Paid users get double the recommendation probability, capped at 0.5, so 0.3
                // becomes 0.5. Unpaid users need more than three gameplays this run and get the
                // plain value.
                _function = () =>
                {
                    if (GameSettings.IS_PAID_USER && UnityEngine.Random.value < Mathf.Clamp((ResourcesData.probabilityInapRecomendation.value * 2),0f,0.5f))
                    {
                        return true;
                    }

                    if (!GameSettings.IS_PAID_USER && GameSettings.NUMBER_OF_GAMEPLAYS_SINCE_STARTUP > 3 &&
                        UnityEngine.Random.value < ResourcesData.probabilityInapRecomendation.value)
                    {
                        return true;
                    }

                    return false;
                };
                break;
            case NotificationTypeInMenu.DEFAULT:
                _function = () => { return true; };
                break;
            case NotificationTypeInMenu.MOREGAMES:
                _function = () => { return GameSettings.SHOW_MOREGAMES_AFTER_GAMEPLAY; };
                break;
            case NotificationTypeInMenu.ONLOW_TIMESHIFT:
                _function = () =>
                {
                    // Requires a video to be available unless video checking is off, and also a
                    // time shift below 5.
                    return (VideoAdsController.IsAnyVideoAvailable || !ResourcesData.videoAccessChecking.value) && TimeControler.timeShift < 5f;
                };
                break;
            case NotificationTypeInMenu.QUALIFICATION:
                _function = () => {
                    
                    Season _SeasonQualificated = null; 

                    // Every season with a new qualification has it consumed, not only the first,
                    // and the result is true if any was found.
                    SingletonBehaviour<LevelsManager>.Instance.seasons.ForEach((season) => { if (season.NewQualification) { season.ConsumeNotification_Qualification(); _SeasonQualificated = season; } });

                    if (_SeasonQualificated == null)
                        return false;

                    return true; 

                }; break; 
            case NotificationTypeInMenu.WEAPON: _function = () => {

                weapon_offset++;

                // True on counts 5, 20, 56, 71 and so on. A blocked extra object never reaches
                // this code, so the count does not advance in that case.
                return weapon_offset % 51 == 5 || weapon_offset % 51 == 20; 
            }; break; 
        }

        if (TurnOnAndBrake(_function))
        {
            gameObject.SetActive(true);
            continueMenuControler.SelfEventDisp();
            if (GameplayEndMenu)
                SingletonBehaviour<GameplayManager>.Instance.EndGameplayInterestitialStuff();
        }
        else
        {
            continueMenuControler.Next();
        }
    }

    /// <summary>
    /// Looked up on first use and cached; a null result is looked up again on the next access.
    /// </summary>
    ContinueMenuControler continueMenuControler
    {
        get
        {
            if (_continueMenuControler == null)
                _continueMenuControler = gameObject.Get_From_Brotherhood<ContinueMenuControler>();

            return _continueMenuControler;
        }
    }
}
