/*
 * Menu button that steps the car selection forward or backward, depending on next, when touched;
 * ChangeCameraTransformTo copies one transform's local pose onto another.
 */
using UnityEngine;

public class SelectCar : MenuButton
{
    public bool next;

    public override void OnTouch()
    {
        Debug.Log("+++ SelectCar");
        if (next)
            SingletonBehaviour<CarsContainer>.Instance.Next();
        else
            SingletonBehaviour<CarsContainer>.Instance.Previous();
    }

}

[System.Serializable]
public class ChangeCameraTransformTo
{
    public Transform _from;
    public Transform _to;
    public bool enable = false;

    /// <summary>
    /// Copies only local position and rotation, not scale, and does nothing while enable is false.
    /// </summary>
    public void Change()
    {
        if (enable)
        {
            _from.localPosition = _to.localPosition;
            _from.localRotation = _to.localRotation;
        }
    }
}
