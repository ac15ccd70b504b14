/*
 * On touch, reloads the car container and hides the purchase listener's object.
 */
using UnityEngine;

public class CancelChoose : MenuButton {

	public BuyListener buyListener;

	public override void OnTouch (){
		
		Debug.Log("+++ CancelChoose");
		CarsContainer.Instance.Load();

		buyListener.gameObject.SetActive(false);
		
	}
}
