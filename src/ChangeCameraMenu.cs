/*
 * Handles a touch on a menu button. It first hides an open extra notification and re-enables the
 * main menu. It then goes back or switches to the configured camera menu and reloads the cars.
 * Last, depending on the target menu, it shows a full-screen ad and grants an achievement, or
 * shows a pending interstitial.
 */
using UnityEngine;

public class ChangeCameraMenu : MenuButton {

	public bool back = false;
	public bool resetCarCustomize = false;
	/// <summary>
	/// Serves as the target of ChangeMenu and also selects which ad and achievement branch runs
	/// below.
	/// </summary>
	public CameraMenuParametrs menu;
	public bool FireAds = false;

	void Awake() {
	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	
	public override void OnTouch()
	{
        // The main menu object is reactivated only when a notification was still visible.
        if (!SingletonBehaviour<ExtraNotification>.Instance.hide)
        {
            Debug.Log("+++ 1 ChangeCameraMenu");
            SingletonBehaviour<ExtraNotification>.Instance.Hide();
            SingletonBehaviour<MainMenuManager>.Instance.MainMenu.gameObject.SetActive(true);
        }
        
            if (back) 
            {
                Debug.Log("+++ 2 ChangeCameraMenu");
                SingletonBehaviour<MainMenuManager>.Instance.Back();
                if (ShowAdvertManager.showInterestitalInMainMenuNotConsumed) ShowAdvertManager.ShowInterestitial(true);
            }
            else 
            {
                SingletonBehaviour<MainMenuManager>.Instance.ChangeMenu(menu);
                Debug.Log("+++ 3 ChangeCameraMenu");
            }
        // Runs on every touch, whether going back or forward.
        SingletonBehaviour<CarsContainer>.Instance.Load();

        // This checks the menu field even when back is true, so a back button whose menu is Garage
        // still fires the garage ad and achievement.
        if(menu == SingletonBehaviour<MainMenuManager>.Instance.Garage)
        {
            Debug.Log("+++ 4 ChangeCameraMenu");
            Adunion4Unity.Instance.ShowFullScreenAd("15");
            AchievementsManager.GarageVisited.Achieve(false);
        }
        else if(menu == SingletonBehaviour<MainMenuManager>.Instance.Store)
        {
            Debug.Log("+++ 5 ChangeCameraMenu");
            Adunion4Unity.Instance.ShowFullScreenAd("16");
            AchievementsManager.ShopVisited.Achieve(false);
        }
        else if(menu == SingletonBehaviour<MainMenuManager>.Instance.MainMenu && ShowAdvertManager.showInterestitalInMainMenuNotConsumed)
        {
            Debug.Log("+++ 6 ChangeCameraMenu");
            ShowAdvertManager.ShowInterestitial(true);
        }
	}
}
