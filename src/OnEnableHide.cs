/*
 * Hides every object in toShow whenever this button is enabled, and shows them all again when it
 * is touched.
 */
using UnityEngine;

public class OnEnableHide:MenuButton
{
    public GameObject[] toShow;

    void OnEnable()
    {
        foreach(GameObject go in toShow)
        {
            go.SetActive(false);
        }
    }

    public override void OnTouch()
    {
        Debug.Log("+++ OnEnableHide");

        foreach (GameObject go in toShow)
        {
            go.SetActive(true);
        }
    }
}
