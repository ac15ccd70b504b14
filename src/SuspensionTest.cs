/*
 * Gives the current car an upward kick of 170000 force units along its own up axis, but only while
 * its local height is under 0.1.
 */
using UnityEngine;

public class SuspensionTest : MenuButton
{
    void Start()
    {

    }
    void Update()
    {
    }

    public override void OnTouch()
    {
        Debug.Log("+++ SuspensionTest");
        
        if (CurrentCar.transform.localPosition.y < 0.1f) {
            CurrentCar.transform.rigidbody.AddForce(CurrentCar.transform.up * 170000);
        }
    }
}
