using UnityEngine;

/// <summary>
/// The purchase panel for an item the player does not own: shows its price and buys it on touch.
/// </summary>
public class BuyListener : MenuButton
{
	public PlayerItem item;
	/// <summary>
	/// A non-money amount label, so it shows the price with the cash icon.
	/// </summary>
	public Cash_or_Bullet_Text priceText;

	/// <summary>
	/// Shows the price the item would cost now: half while it is on sale.
	/// </summary>
	public void Refresh()
	{
		priceText.amount = item.is_on_sale ? item.price_on_sale : item.price;
		priceText.UpdateSelf();
	}

	/// <summary>
	/// With enough cash the item is bought and chosen, and the panel closes; otherwise nothing
	/// changes.
	/// </summary>
	public override void OnTouch()
	{
		Debug.Log("+++ BuyListener");

		if (item.Buy())
			gameObject.SetActive(false);
	}
}
