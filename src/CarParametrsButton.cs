/*
 * On touch, raises or lowers the chosen stat of the current car, according to change_type; other
 * change_type values do nothing.
 */
using UnityEngine;

public class CarParametrsButton : MenuButton {

	public CarStatEnum type;
	public CarParametrsButtonType change_type;

	carStat carStat { get { return CurrentCar.car.CarStat(type); } }


	public override void OnTouch(){
		
		Debug.Log("+++ CarParametrsButton");

		if(change_type == CarParametrsButtonType.Increse) carStat.Increse();
        if(change_type == CarParametrsButtonType.Decrese) carStat.Decrese();

	}


}
