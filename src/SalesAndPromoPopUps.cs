/*
 * Controls two promo pop-ups, free cash and free bullet time. Awake hooks OnFihishedGameplay into
 * GameplayManager's finish callback, which advances the video-cash counter and recomputes the
 * persisted videoCashConsumed flag. OnEnable hides both pop-ups and starts a coroutine that later
 * picks which to show from video availability, watch counts, that flag and the time shift.
 */
using UnityEngine;

using System.Collections;



/// <summary>

/// This class activatate certain pop ups at certain times for promoting sales.

/// </summary>

public class SalesAndPromoPopUps : MonoBehaviour

{
    public GameObject FreeBulletTime;
    public GameObject FreeCash;

    public TextMesh cashAmount;
    public MoreGamesFunkyButton moreGamesFunkyButton;



    private void OnFihishedGameplay()

    {

        Debug.Log("+++ OnFihishedGameplay() : Void");

        // The counter advances only while the flag is set.
        if (!PlayerPrefsX.GetBool("videoCashConsumed", false))
        {
            return;
        }
        
        int videoCashCount = ++WatchVideo.NumberOfVideoCashCounter;

        // Example with A=10 and B=3: count 6 is below A and 6%3 is 0, so the flag clears; from A
        // upward, C sets the spacing instead.
        if (videoCashCount < ResourcesData.freeCashParmA.value)
        {
            PlayerPrefsX.SetBool("videoCashConsumed", (videoCashCount % ResourcesData.freeCashParmB.value) != 0);
        }

        else
        {
            PlayerPrefsX.SetBool("videoCashConsumed", (videoCashCount % ResourcesData.freeCashParmC.value) != 0);
        }


    }



    private void Awake()

    {

        // Plain assignment replaces any handler set earlier.
        GameplayManager.OnFinishedGameplay = this.OnFihishedGameplay;

    }


    IEnumerator OnEnableCourutine()

    {
        // Both pop-ups stay hidden until two frame ends after enabling.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        Debug.LogWarning("Number Of Video Cash Counter: " + WatchVideo.NumberOfVideoCashCounter);

        if(VideoAdsController.IsAnyVideoAvailable || (!ResourcesData.videoAccessChecking.value))
        {
            // Cash watch counts of two or more all show the third amount.
            if (WatchVideo.NumberOfCashWatched == 0) cashAmount.text = ResourcesData.firstFreeCashAmount.value.ToString();
            else if (WatchVideo.NumberOfCashWatched == 1) cashAmount.text = ResourcesData.secondFreeCashAmount.value.ToString();
            else cashAmount.text = ResourcesData.thirdFreeCashAmount.value.ToString();

            

            // The first three cash offers show regardless of the flag.
            if (WatchVideo.NumberOfCashWatched < 3) FreeCash.gameObject.SetActive(true);
            else if (!PlayerPrefsX.GetBool("videoCashConsumed", false)) FreeCash.gameObject.SetActive(true);
            else FreeCash.gameObject.SetActive(false);

            if (TimeControler.normalized_timeShift < 1f) FreeBulletTime.gameObject.SetActive(true);
            else FreeBulletTime.gameObject.SetActive(false);
            
           
        }

        else
        {
            FreeBulletTime.gameObject.SetActive(false);
            FreeCash.gameObject.SetActive(false);
        }

    }

    void OnEnable()
    {

        Debug.Log("+++ SalesAndPromoPopUps.OnEnable()");
        FreeBulletTime.SetActive(false);
        FreeCash.SetActive(false);

        StartCoroutine("OnEnableCourutine");
    }
}
