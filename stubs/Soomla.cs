// Stand-in for the Soomla unity3d-store billing (namespace Soomla.Store): the store's item types, and a billing service that does nothing and grants nothing.
using UnityEngine;

namespace Soomla.Store
{
	/// <summary>
	/// The game's catalogue, handed to SoomlaStore.Initialize.
	/// </summary>
	public interface IStoreAssets
	{
	}

	/// <summary>
	/// How an item is paid for.
	/// </summary>
	public abstract class PurchaseType
	{
	}

	/// <summary>
	/// Paid through the platform's market.
	/// </summary>
	public class PurchaseWithMarket : PurchaseType
	{
		public string productId;
		public double price;

		public PurchaseWithMarket(string productId, double price)
		{
			this.productId = productId;
			this.price = price;
		}
	}

	public class VirtualCurrency
	{
		public VirtualCurrency(string name, string description, string itemId)
		{
		}
	}

	/// <summary>
	/// An amount of a currency sold as one item.
	/// </summary>
	public class VirtualCurrencyPack
	{
		public PurchaseType purchaseType;

		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
		{
			this.purchaseType = purchaseType;
		}
	}

	public class VirtualCategory
	{
	}

	public class VirtualGood
	{
	}

	/// <summary>
	/// No billing here: nothing is started and nothing is granted.
	/// </summary>
	public static class SoomlaStore
	{
		public static void Initialize(IStoreAssets storeAssets)
		{
			Debug.Log("Soomla: billing not available, store not initialized");
		}

		public static void StartIabServiceInBg()
		{
			Debug.Log("Soomla: billing not available, no billing service started");
		}
	}
}
