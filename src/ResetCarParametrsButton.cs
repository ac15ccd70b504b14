/*
 * Menu button that, when touched, logs and resets the current car's stats.
 */
using UnityEngine;




public class ResetCarParametrsButton : MenuButton

{

    public override void OnTouch()

    {

        Debug.Log("+++ ResetCarParametrsButton");

        CurrentCar.car.ResetStats();

    }

}
