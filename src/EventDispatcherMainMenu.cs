/*
 * Static event hub for menu screens. OnShow hides the previously shown screen, raises Show with
 * the new id, then records that id as previous. OnHide and OnUpdate only forward to their events.
 * Ids of 100 or more act as overlays: they neither hide the previous screen nor replace it.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

public class EventDispatcherMainMenu : MonoBehaviour
{
    protected static EventDispatcherMainMenu instance;
    private static int lastId;

	public static int previousID = -1;

    public delegate void EventHandler(int id);
    public static event EventHandler Show
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add { showHandlers += value; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove { showHandlers -= value; }
    }
    public static event EventHandler Hide;
    public static event EventHandler Update;

    static EventHandler showHandlers;

    public static EventDispatcherMainMenu Instance
    {
        get
        {
            if (instance == null)
            {
                instance = (EventDispatcherMainMenu)FindObjectOfType(typeof(EventDispatcherMainMenu));
            }
            return instance;
        }
    }

    public void OnShow(int id)
    {
        Adunion4Unity.Instance.JudgeScene(id);

        lastId = id;
        // Example: showing 3 after 5 raises Hide(5) and then Show(3). Showing 111 afterwards
        // raises only Show(111), and previousID stays 3.
        if (id < 100)
		{
			if (Hide != null) Hide(previousID);
		}

        if (showHandlers != null) showHandlers(id);

        if (id < 100)
            previousID = id;
    }


    public void OnHide(int id)
    {
        if (Hide != null) Hide(id);
    }

    public void OnUpdate(int id)
    {
        if (Update != null) Update(id);
    }

    public static void UpdateScore()
    {
        if (Update != null) Update(111);
    }

    public static void UpdateCash()
    {
        if (Update != null) Update(113);
    }
}
