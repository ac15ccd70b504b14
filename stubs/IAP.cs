// Stand-in for the Prime31 IAP Combo plugin (IAP, IAPProduct, GooglePurchase): a store with no billing, every purchase comes back unpaid; it knows the game's products and their prices from the game's own store catalogue (SoomlaImplementation).
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// In-app billing. Product data comes from the static products table, the game's store
/// catalogue; no purchase is ever paid unless a test sets testNextPurchaseSucceeds.
/// </summary>
public static class IAP
{
	/// <summary>
	/// Product id to price text: what the store "knows", the prices of the game's own store catalogue.
	/// </summary>
	public static Dictionary<string, string> products = PriceList();

	static Dictionary<string, string> PriceList()
	{
		Dictionary<string, string> list = new Dictionary<string, string>();
		foreach (Soomla.Store.VirtualCurrencyPack pack in new SoomlaImplementation().GetCurrencyPacks())
		{
			Soomla.Store.PurchaseWithMarket market = (Soomla.Store.PurchaseWithMarket)pack.purchaseType;
			list[market.productId] = "$" + market.price.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
		}
		return list;
	}

	/// <summary>
	/// For tests only: the next purchase succeeds, once. Nothing in the game sets it.
	/// </summary>
	public static bool testNextPurchaseSucceeds;

	/// <summary>
	/// Purchases the store holds but the game has not consumed yet: none.
	/// </summary>
	public static List<GooglePurchase> androidPurchasedItems = new List<GooglePurchase>();

	public static void init(string androidPublicKey)
	{
		Debug.Log("IAP: billing not available, store opened without it");
	}

	/// <summary>
	/// Answers at once with the requested products the table knows (never null, so the shop
	/// does not keep retrying).
	/// </summary>
	public static void requestProductData(string[] iosProductIdentifiers, string[] androidSkus, Action<List<IAPProduct>> completionHandler)
	{
#if UNITY_IPHONE
		string[] ids = iosProductIdentifiers;
#else
		string[] ids = androidSkus;
#endif
		List<IAPProduct> result = new List<IAPProduct>();
		foreach (string id in ids)
		{
			string price;
			if (products.TryGetValue(id, out price))
				result.Add(new IAPProduct { productId = id, price = price });
		}
		completionHandler(result);
	}

	public static void purchaseConsumableProduct(string productId, Action<bool, string> completionHandler)
	{
		Purchase(productId, completionHandler);
	}

	public static void purchaseNonconsumableProduct(string productId, Action<bool, string> completionHandler)
	{
		Purchase(productId, completionHandler);
	}

	static void Purchase(string productId, Action<bool, string> completionHandler)
	{
		if (testNextPurchaseSucceeds)
		{
			testNextPurchaseSucceeds = false;
			Debug.Log("IAP: test purchase of " + productId + " succeeded");
			completionHandler(true, string.Empty);
			return;
		}
		Debug.Log("IAP: purchase of " + productId + " not paid, billing not available");
		completionHandler(false, "billing not available: " + productId + " was not paid");
	}
}

/// <summary>
/// A product as the store describes it.
/// </summary>
public class IAPProduct
{
	public string productId;
	/// <summary>
	/// Price text in the player's currency.
	/// </summary>
	public string price;
}

/// <summary>
/// A purchase the Google store holds.
/// </summary>
public class GooglePurchase
{
	public enum GooglePurchaseState
	{
		Purchased
	}

	public string productId;
	public GooglePurchaseState purchaseState;
}
