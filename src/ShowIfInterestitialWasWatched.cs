/*
 * Each time it is enabled, or when SomeInterestitialWasWatchedAction fires, it shows objToShow for
 * non-paid users while the watched counter is positive, using up one count per showing.
 */
using UnityEngine;

public class ShowIfInterestitialWasWatched : MonoBehaviour {
    public GameObject objToShow;

    void Awake()
    {
        ShowAdvertManager.SomeInterestitialWasWatchedAction += OnEnable;
    }

    void OnDestroy()
    {
        ShowAdvertManager.SomeInterestitialWasWatchedAction -= OnEnable;
    }

    void OnEnable()
    {
        // Nothing changes while the parent is inactive, so objToShow keeps its previous state.
        if (transform.parent.gameObject.activeSelf)
        {
            if (!GameSettings.IS_PAID_USER && ShowAdvertManager.SomeInterestitialWasWatched > 0)
            {
                objToShow.SetActive(true);
                // With a count of 2, two enable events show the object and the third hides it.
                ShowAdvertManager.SomeInterestitialWasWatched--;
            }
            else objToShow.SetActive(false);
        }
    }
}
