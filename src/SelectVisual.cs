/*
 * Menu button that picks an item container by type, steps it forward or back, then shows or hides
 * a buy panel depending on whether the current item is owned. All instances share the static
 * CloseOthersAction. A SET_CURRENT_SELECTOR touch broadcasts this instance's id, and each
 * subscribed instance shows its toShow objects only when the id is its own. OnEnable wires the
 * Next and Previous buttons to this instance, and OnTouch sets containerGameObject for rim types
 * before calling Next or Previous.
 */
using UnityEngine;

public class SelectVisual : MenuButton
{
    public BuyListener buyListener;

    public System.Action OnLocked;
    public System.Action OnUnlocked;

    public ChangeCameraTransformTo changeCameraTransform;

    public ItemType type;

    public SelectType selectType;

    public ButtonWithDelegate NextButton;
    public ButtonWithDelegate PreviousButton;

    private GameObject containerGameObject;

    public int id;

    public GameObject[] toShow;
    public GameObject[] toHideAlways;

    void Awake()
    {
        // The instance id is the key compared in CloseOthers; unsubscribing in OnDestroy keeps
        // destroyed selectors from being called.
        id = GetInstanceID();
        ShowHideObjects(false);
        CloseOthersAction += CloseOthers;
    }
    void OnDestroy()
    {
        CloseOthersAction -= CloseOthers;
    }
    void OnEnable()
    {
        ShowHideObjects(false);

        if (PreviousButton != null)
            PreviousButton.OnTouchAction = Previous;
        if (NextButton != null)
            NextButton.OnTouchAction = Next;
    }

    /// <summary>
    /// Starts as an empty lambda so it can be invoked without a null check even with no
    /// subscribers.
    /// </summary>
    public static System.Action<int> CloseOthersAction = (int a) => { };

    void CloseOthers(int _id)
    {
        ShowHideObjects(id == _id);
    }
    private void ShowHideObjects(bool active)
    {
        // toShow follows active, while toHideAlways is hidden on every call.
        foreach (GameObject go in this.toShow)
            go.SetActive(active);

        foreach (GameObject go in this.toHideAlways)
            go.SetActive(false);

    }

    /// <summary>
    /// Car-related types look up a component on the current car at each read, so switching cars
    /// changes the container. Every other type falls back to containerGameObject, which only
    /// OnTouch assigns.
    /// </summary>
    private IItemsContainer container
    {
        get
        {
            if (type == ItemType.CAR_UPGRADE)
                return CurrentCar.gameObject.GetComponent<CarUpgrades>();

            if (type == ItemType.CARPAINT)
                return CurrentCar.gameObject.GetComponent<ChangeCarpaint>();

            if (type == ItemType.SPOILER)
                return CurrentCar.gameObject.GetComponent<ChangeSpoiler>();

            if (type == ItemType.CAR)
                return SingletonBehaviour<CarsContainer>.Instance;

            return (IItemsContainer)containerGameObject.GetComponent(typeof(IItemsContainer));
        }
    }
    public void Next()
    {
        // Rim size goes straight to RimsContainer and skips the buy panel refresh.
        if (type == ItemType.RIM_SIZE)
            SingletonBehaviour<RimsContainer>.Instance.NextSize();
        else
        {

            container.Next();

            SetUpBuyListener();
        }
    }
    public void Previous()
    {
        if (type == ItemType.RIM_SIZE)
            SingletonBehaviour<RimsContainer>.Instance.PreviousSize();
        else
        {
            container.Previous();
            SetUpBuyListener();
        }
    }
    /// <summary>
    /// Does nothing without buyListener. For an owned item it hides the listener and raises
    /// OnUnlocked. Otherwise it hands the item to the listener, shows and refreshes it, and raises
    /// OnLocked.
    /// </summary>
    void SetUpBuyListener()
    {
        if (buyListener)
        {
            PlayerItem data = container.GetPlayerItem();

            if (data.possesion)
            {
                buyListener.gameObject.SetActive(false);
                if (OnUnlocked != null) OnUnlocked();
            }
            else
            {
                buyListener.item = data;
                buyListener.gameObject.SetActive(true);
                buyListener.Refresh();
                if (OnLocked != null) OnLocked();
            }
        }
    }

    public override void OnTouch()
    {
        Debug.Log("+++ SelectVisual");

        changeCameraTransform.Change();
        // containerGameObject must be set before Next or Previous, because the container getter
        // reads it for rim types.
        if (type == ItemType.RIMS) containerGameObject = SingletonBehaviour<RimsContainer>.Instance.gameObject;
        if (type == ItemType.RIM_MATERIAL) containerGameObject = SingletonBehaviour<RimsColorContainer>.Instance.gameObject;

        if (selectType == SelectType.NEXT)
            Next();

        if (selectType == SelectType.PREVIOUS)
            Previous();

        if (selectType == SelectType.SET_CURRENT_SELECTOR)
        {
            SingletonBehaviour<CarsContainer>.Instance.Load();
            CloseOthersAction(id);
        }

    }
}
