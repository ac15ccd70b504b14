/*
 * Menu button for a timed sale on one PlayerItem. It stays active only while the item is on sale,
 * not owned, and its end time is still ahead of local DateTime.Now. While active, it feeds the
 * remaining time to a TimeCounter every frame. Touching it opens the offer and closes the main
 * menu.
 */
using System;
using UnityEngine;

public class ShowOffer : MenuButton {
    
    public TimeCounter Timer_In_PromotionButton;
    public PlayerItem item;
	
    public override void OnTouch()
    {
        Debug.Log("+++ ShowOffer");

        SingletonBehaviour<ExtraNotification>.Instance.ShowOffer();
        SingletonBehaviour<MainMenuManager>.Instance.CloseMainMenu();
    }
        
	// Use this for initialization
	void Start () {
        // Replaces any Inspector-assigned timer with the TimeCounter on this object.
        Timer_In_PromotionButton = GetComponent<TimeCounter>();
	}

    public void Setup()
    {
        if (item == null)
        {
            gameObject.SetActive(false);
            return;
        }
        if (!item.is_on_sale || item.possesion)
        {
            this.gameObject.SetActive(false);
            return;
        }

        Debug.Log((item.end_promotion_time - DateTime.Now).TotalSeconds);
        gameObject.SetActive((item.end_promotion_time - DateTime.Now).TotalSeconds > 0);
    }
    void OnEnable()
    {
        Setup();
    }
    void Update()
    {
        if (item != null && item.is_on_sale && !item.possesion)
        {
            Timer_In_PromotionButton.time_span = item.end_promotion_time - DateTime.Now;
            Timer_In_PromotionButton.OnUpdate();

            // Once time runs out, the sale flag is cleared on the item itself, so later Setup
            // calls also keep the button hidden.
            if ((item.end_promotion_time - DateTime.Now).TotalSeconds < 0)
            {
                item.is_on_sale = false;
                this.gameObject.SetActive(false);
            }
        }
    }
}
