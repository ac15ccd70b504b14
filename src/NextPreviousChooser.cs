/*
 * On touch, invokes the Next or Previous action according to type, skipping any action that is
 * unassigned.
 */
using UnityEngine;
using System;

public class NextPreviousChooser : MenuButton
{
    public NextPreviousChooserType type;

    public Action Next;
    public Action Previous;

    public override void OnTouch()
    {
        Debug.Log("+++ NextPreviousChooser");

        // The two checks are independent, and a type that matches neither does nothing.
        if (type == NextPreviousChooserType.NEXT)
        {
            if (Next != null)
                Next();
        }
        if (type == NextPreviousChooserType.PREVIOUS)
        {
            if (Previous != null)
                Previous();
        }
    }
}
