/*
 * Turns each frame's touches into calls on Touchable components and into swipe events. Update
 * first counts down any timed lock, then skips all input while items are locked. Otherwise each
 * touch is dispatched by phase. Began raycasts through the cameras and calls OnTouch, Moved and
 * Stationary call OnHold, and Ended on finger 0 calls OnTouchEnd and raises Swipe by comparing the
 * end point with the start point recorded at Began. The lock state is static, so every instance
 * shares it.
 */
using UnityEngine;
[AddComponentMenu("Input/Manager")]
public class KleszczInputManager : MonoBehaviour {

	public LayerMask layermask;
	public Camera[] cameras;
	
	/// <summary>
	/// Minimum absolute movement along each axis, in screen pixels, for UpdateSwipeEnd to raise a
	/// swipe on that axis.
	/// </summary>
	public float swipeTreshholdX = 1;
	public float swipeTreshholdY = 1;
	
	/// <summary>
	/// Screen position where finger 0 began, read by UpdateSwipeEnd.
	/// </summary>
	private Vector3 begSwipePosition;
	
	// Use this for initialization
	void Start () {	
		
	}
	
	static bool itemsLocked = false;
	public static bool ItemsLocked {get {return itemsLocked;}}
	public static void LockAllItems() {itemsLocked = true;}
	public static void UnlockAllItems() {itemsLocked = false;}
		
	static float itemLockTime;
	static bool imteLockTimeEnabled;
    
	/// <summary>
	/// Locks all items and arms a countdown of sec seconds, after which UpdataTimeLock unlocks
	/// them; calling again restarts the countdown with the new value.
	/// </summary>
	public static void LockAllItemForTime(float sec = 0.75f)
	{
		LockAllItems();
		imteLockTimeEnabled = true;
		itemLockTime = sec;
	}
	
	/// <summary>
	/// Runs before the lock check in Update, so the countdown keeps going while input is blocked.
	/// With sec 0.75 at 60 fps the unlock comes after about 45 frames. A lock set only by
	/// LockAllItems is left alone here because the enabled flag stays false.
	/// </summary>
	private static void UpdataTimeLock()
	{
		if (!imteLockTimeEnabled)
			return;
		
		itemLockTime -= Time.deltaTime;
		if (itemLockTime > 0)
			return;
		
		itemLockTime = 0;
		imteLockTimeEnabled = false;
		UnlockAllItems();	
	}
	
	// Update is called once per frame
	void Update () {
		
		UpdataTimeLock();
		// While locked no touch is processed, so Began positions and swipe starts that happen
		// during the lock are lost.
		if ( ItemsLocked==true ) return;
		UpdateInput();
	}
	
	public enum ESwipeDirection {NONE, UP, DOWN, RIGHT, LEFT, COUNT}
	public delegate void OnSwipe(ESwipeDirection swipeDirection);
	public static OnSwipe Swipe;
	
	public static Vector3 UV;
    private void UpdateInput()
    {
        foreach (Touch touch in Input.touches)
        {

            if (touch.phase == TouchPhase.Began)
            {

                UpdateTouch(touch.position);

                // Only finger 0 records a swipe start, so other fingers never raise Swipe.
                if (touch.fingerId == 0)
                {
                    UpdateSwipeBegin(touch.position);
                }

            }

            if (touch.phase == TouchPhase.Moved)
            {
                UpdateHold(touch.position);
            }

            if (touch.phase == TouchPhase.Stationary)
            {
                UpdateHold(touch.position);
            }

            if (touch.phase == TouchPhase.Ended)
            {
                if (touch.fingerId == 0)
                {
                    UpdateTouchEnd(touch.position);
                    UpdateSwipeEnd(touch.position);
                }
            }
        }
    }
	
    private void UpdateTouch(Vector3 position)
    {
        // Touchables receive this position with z forced to 10; the hold and end handlers pass
        // positions with z 0.
        position.z = 10;

        Touchable[] touchables = FindTouchable(position);
		
        // FindTouchable yields at most one element, so this runs zero or one time; a locked item
        // still reports OnLockedItemClicked.
        foreach (Touchable tch in touchables)
        {
            if (tch.Locked == false)
            {
                tch.OnTouch(position);
                OnItemClicked();
            }
            else
                OnLockedItemClicked();
        }
    }
    private void UpdateTouchEnd(Vector3 position)
    {
        Touchable[] touchables = FindTouchable(position);
        foreach (Touchable tch in touchables)
        {
            if (tch.Locked == false)
            {
                tch.OnTouchEnd();
                OnItemClicked(); 
            }
            else
                OnLockedItemClicked();
        }
    }
    private void UpdateHold(Vector3 position)
    {
        Touchable[] touchables = FindTouchable(position);
        foreach (Touchable tch in touchables)
        {
            if (tch.Locked == false)
            {
                tch.OnHold(position);
            }
        }
    }

    private void UpdateSwipeBegin(Vector3 position)
    {
        begSwipePosition = position;
    }
    /// <summary>
    /// Each axis is tested on its own, so a diagonal can raise two swipes, horizontal first. With
    /// thresholds of 1, a move from (100,100) to (160,40) raises RIGHT and then DOWN. A move below
    /// both thresholds raises nothing.
    /// </summary>
    private void UpdateSwipeEnd(Vector3 endSwipePosition)
    {
        float deltaX = endSwipePosition.x - begSwipePosition.x;
        float deltaY = endSwipePosition.y - begSwipePosition.y;
        if (Mathf.Abs(deltaX) >= swipeTreshholdX)
        {
            if (deltaX > 0)
            {
                if (Swipe != null) Swipe(ESwipeDirection.RIGHT);
            }
            else
            {

                if (Swipe != null) Swipe(ESwipeDirection.LEFT);
            }
        }

        if (Mathf.Abs(deltaY) >= swipeTreshholdY)
        {
            if (deltaY > 0)
            {
                if (Swipe != null) Swipe(ESwipeDirection.UP);
            }
            else
            {
                if (Swipe != null) Swipe(ESwipeDirection.DOWN);
            }
        }
    }
	
	
	/// <summary>
	/// Tries the cameras in array order and returns the first hit's Touchable as a one-element
	/// array, with its point set to the world hit point. A miss on every camera gives an empty
	/// array. Rays are limited to 500 units and to layermask.
	/// </summary>
	private Touchable[] FindTouchable(Vector3 position){
		
        Touchable tch = null;
        Touchable[] tchs = null;
		
		foreach(Camera camera in cameras)
		{
			Ray ray = camera.ScreenPointToRay(position);
			RaycastHit rh = new RaycastHit();
	        if (Physics.Raycast(ray, out rh, 500f, layermask) )
	        {
	            tchs = new Touchable[1];
	            tch = rh.transform.gameObject.GetComponent<Touchable>();
	            tchs[0] = tch;
				tch.point = rh.point;
	            return tchs;
	        }
			
	        tchs = new Touchable[0];
 		}

		return tchs;
		
	}
	
	

	/// <summary>
	/// Empty virtual hooks, called once per touched item when a touch begins and ends; a subclass
	/// overrides them to react.
	/// </summary>
	public virtual void OnLockedItemClicked(){}
    public virtual void OnItemClicked() { }
}
