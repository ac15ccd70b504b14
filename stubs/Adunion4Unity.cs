// Stand-in for the Adunion4Unity ads and payment aggregation SDK: no ads are shown, calls only log; prices come from the billing stand-in (IAP).
using UnityEngine;

/// <summary>
/// Full-screen ads per slot, scene reports for ad timing, and the shop's price texts.
/// </summary>
public class Adunion4Unity
{
	static Adunion4Unity instance;

	public static Adunion4Unity Instance
	{
		get
		{
			if (instance == null)
				instance = new Adunion4Unity();
			return instance;
		}
	}

	/// <summary>
	/// The price text the shop had before the store answered.
	/// </summary>
	const string pendingPrice = "pending...";

	public void ShowFullScreenAd(string slot)
	{
		Debug.Log("Adunion4Unity: no ad network, full-screen ad for slot " + slot + " not shown");
	}

	/// <summary>
	/// Told which menu is shown.
	/// </summary>
	public void JudgeScene(int menuId)
	{
		Debug.Log("Adunion4Unity: scene " + menuId);
	}

	/// <summary>
	/// The store's price text for the product, as ShopButton shows it; "pending..." while the
	/// store has not given one.
	/// </summary>
	public string GetProductPrice(ShopController.ShopProductsEnum product)
	{
		string price;
		if (IAP.products.TryGetValue(ShopController.Instance.GetProductId(product), out price) && price != null)
			return price;
		return pendingPrice;
	}
}
