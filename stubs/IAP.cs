// Stand-in for the Prime31 IAP Combo plugin (IAP, IAPProduct, GooglePurchase): a store with no billing, every purchase comes back unpaid; it knows the game's products and their prices from a small price list of its own.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// In-app billing. Product data comes from the static products table, the stand-in's own price
/// list; no purchase is ever paid unless a test sets testNextPurchaseSucceeds.
/// </summary>
public static class IAP
{
	/// <summary>
	/// Product id to price text: what the store "knows", the stand-in's price list of the game's packs.
	/// </summary>
	public static Dictionary<string, string> products = new Dictionary<string, string>
	{
		{ "com.ai.driftzone.small_supply", "$1.99" },
		{ "com.ai.driftzone.gold_stack_2", "$4.99" },
		{ "com.ai.driftzone.trunk_full_of_gold_2", "$9.99" },
		{ "com.ai.driftzone.big_delivery_2", "$19.99" },
		{ "com.ai.driftzone.golden_vault_2", "$47.99" },
		{ "com.ai.driftzone.diamond_pack", "$99.99" },
	};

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
		Purchased,
		Canceled,
		Refunded
	}

	public string productId;
	public GooglePurchaseState purchaseState;
}
