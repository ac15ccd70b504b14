/*
 * Static holder for interstitial-advert state; ShowInterestitial has an empty body.
 */
using System;
using UnityEngine;

public class ShowAdvertManager {

    public static int SomeInterestitialWasWatched;
    public static Action SomeInterestitialWasWatchedAction;

    public static bool showInterestitalInMainMenuNotConsumed = false;

    public static void ShowInterestitial(bool inMainMenu){}

	public static int resync;
}
