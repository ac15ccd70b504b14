using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class DolarEuro // klasa przechowująca dolarową pseudocenę oraz europejską, prawdziwą cenę
{
	public double euro_d;
	public double dolar_d;
	/// <summary>
	/// Creates a new instance of the class
	/// </summary>
		/// <param name="_dolar">GPG/IAP dolar price</param>
		/// <param name="_euro">Moze - Pay Euro price</param>
	public DolarEuro(double _dolar, double _euro) { dolar_d = _dolar; euro_d = _euro; }
	
	public string dolar { get { return "$" + dolar_d.ToString("F2"); } }
	public string euro { get { return euro_d.ToString("F2") + "€"; } }
}

public class Tiers
{
	public static Dictionary<int, DolarEuro> fromIOS = new Dictionary<int, DolarEuro>() {
		{ 1, new DolarEuro( 0.99, 0.79) },
		{ 2, new DolarEuro( 1.99, 1.59) },
		{ 3, new DolarEuro( 2.99, 2.39) },
		{ 4, new DolarEuro( 3.99, 2.99) },
		{ 5, new DolarEuro( 4.99, 3.99) },
		{ 6, new DolarEuro( 5.99, 4.99) },
		{ 7, new DolarEuro( 6.99, 5.49) },
		{ 8, new DolarEuro( 7.99, 5.99) },
		{ 9, new DolarEuro( 8.99, 6.99) },
		{ 10, new DolarEuro( 9.99, 7.99) },
		{ 12, new DolarEuro( 11.99, 9.99) },
		{ 14, new DolarEuro( 13.99, 9.99) },
		{ 13, new DolarEuro( 12.99, 10.49) },
		{ 18, new DolarEuro( 17.99, 14.49) },
		{ 20, new DolarEuro( 19.99, 15.99) },
		{ 22, new DolarEuro( 21.99, 17.99) },
		{ 29, new DolarEuro( 28.99, 22.99) },
		{ 52, new DolarEuro( 59.99, 44.99) },
		{ 48, new DolarEuro( 47.99, 37.99) },
		{ 59, new DolarEuro( 94.99, 74.99) },
		{ 60, new DolarEuro( 99.99, 79.99) },
	};
}

public class ShopController : SingletonBehaviour<ShopController>
{
	public System.Action OnProductsDataDownloaded = delegate { };
	public System.Action OnConsumed = delegate { };
	
	[HideInInspector]
	public bool productsDataDonwloaded = false;
	
	public bool showDebug = false;

	public enum ShopProductsEnum
	{
		smallSupply,
		goldStack,
		trunkFullOfGold,
		bigDelivery,
		goldenVault,
		diamondPack,
	}
	
    static readonly string iapPrefix = "com.ai.driftzone."; 


    static readonly Dictionary<ShopProductsEnum, ShopProduct> shopProducts = new Dictionary<ShopProductsEnum, ShopProduct>()
    {
        { ShopProductsEnum.smallSupply, new ShopProduct() { 
            productId = iapPrefix + "small_supply", 
            consumable = true, 
            OnPurchase = () =>
            {
                GameSettings.IS_PAID_USER = true;

                Score.cash += 2500;
                TimeControler.BuyPernamentMultiplayer(2);
            }
        }},

        { ShopProductsEnum.goldStack, new ShopProduct() { 
            productId = iapPrefix + "gold_stack_2", 
            consumable = true, 
            OnPurchase = () =>
            {
                GameSettings.IS_PAID_USER = true;

                Score.cash += 5000;
                TimeControler.BuyPernamentMultiplayer(4);
            }
        }},

        { ShopProductsEnum.trunkFullOfGold, new ShopProduct() { 
            productId = iapPrefix + "trunk_full_of_gold_2", 
            consumable = true, 
            OnPurchase = () =>
            {
                GameSettings.IS_PAID_USER = true;

                Score.cash += 10000;
                TimeControler.unlimited_time_shift = true;
            }
        }},

        { ShopProductsEnum.bigDelivery, new ShopProduct() { 
            productId = iapPrefix + "big_delivery_2", 
            consumable = true, 
            OnPurchase = () =>
            {
                GameSettings.IS_PAID_USER = true;
                GameSettings.IS_HIGH_MONETIZATION_USER = true;

                if (ShowBonus.IS_BONUS)
                    Score.cash += 10000;

                Score.cash += 30000;
                TimeControler.unlimited_time_shift = true;
            }
        }},

        { ShopProductsEnum.goldenVault, new ShopProduct() { 
            productId = iapPrefix + "golden_vault_2", 
            consumable = true, 
            OnPurchase = () =>
            {
                GameSettings.IS_PAID_USER = true;
                GameSettings.IS_HIGH_MONETIZATION_USER = true;

                if (ShowBonus.IS_BONUS)
                    Score.cash += 30000;

                Score.cash += 80000;
                TimeControler.unlimited_time_shift = true;
                RimsContainer.AllRims = true;
            }
        }},

        { ShopProductsEnum.diamondPack, new ShopProduct() { 
            productId = iapPrefix + "diamond_pack", 
            consumable = true, 
            OnPurchase = () =>
            {
                GameSettings.IS_PAID_USER = true;
                GameSettings.IS_HIGH_MONETIZATION_USER = true;

                Score.cash += 200000;
                TimeControler.unlimited_time_shift = true;
                RimsContainer.AllRims = true;
                Season.ExtraFeeForUnlock = true;
            }
        }},
    };

    internal class ShopProduct
    {
        public string productId;
        public bool consumable;
        public string price = "pending...";
        public VoidDelegate OnPurchase;

        public delegate void VoidDelegate();
    }

    void Awake()
    {
#if UNITY_ANDROID

        IAP.init(PluginsConfiguration.googlePublicKey);
#elif UNITY_IPHONE
       Soomla.Store.SoomlaStore.Initialize(new SoomlaImplementation());
       Soomla.Store.SoomlaStore.StartIabServiceInBg();
       
#endif
    }

	int requestsAttempts = 0;
    void Start()
    {
        IAP.requestProductData(ProductIdsToArray(),  ProductIdsToArray(), OnRequestProductCompleted);
    }

    void OnRequestProductCompleted(List<IAPProduct> products)
    {
		if (products == null) {
			requestsAttempts++;
			
			if (showDebug)
				Debug.Log("GPG products data was null, attempt: " + requestsAttempts);
			
			if (requestsAttempts < 10) // próby dociągnięcia 10 razy.
				IAP.requestProductData(ProductIdsToArray(),  ProductIdsToArray(), OnRequestProductCompleted);
			
			return;
		}

        if (showDebug)
        {
            Debug.Log("GPG OnRequestProductCompleted " + (products == null));
            Debug.Log("GPG " + products.ToString());
            Debug.Log("GPG products count " + products.Count);
        }

        foreach (var item in products)
        {
          bool found = false;

          if (showDebug)
              Debug.Log("GPG received product: " + item.productId + " " + item.price);

          foreach (var product in shopProducts.Values)
          {
              if (product.productId == item.productId)
              {
                  product.price = item.price;
                  found = true;
                  break;
              }
          }
          if (!found)
            if (showDebug)
                Debug.Log("IAP OnRequestProductData: something went terribly wrong, no product found with product ID: " + item.productId);
        }
		
		Debug.Log("GPG Products data downloaded");
		productsDataDonwloaded = true;
		OnProductsDataDownloaded();
		
		// confirming purchases that weren't honored
        foreach (var item in IAP.androidPurchasedItems)
        {
            // purchase was completed but not consumed; consume it.
            if (item.purchaseState == GooglePurchase.GooglePurchaseState.Purchased)
                ConsumeProduct(item.productId);
        }
    }

    public string GetPrice(ShopProductsEnum product)
    {
        return Adunion4Unity.Instance.GetProductPrice(product);
    }

    #region private methods

    string[] ProductIdsToArray() // toArray
    {
        List<string> productsIdList = new List<string>();

        foreach (var item in shopProducts.Values)
        {
            productsIdList.Add(item.productId);
        }

        return productsIdList.ToArray();
    }

    public string GetProductId(ShopProductsEnum product)
    {
        return shopProducts[product].productId;
    }

    public bool IsConsumable(ShopProductsEnum product)
    {
        return shopProducts[product].consumable;
    }

    #endregion

    #region IAP events

    public void ConsumeProduct(string productId)
    {
        Debug.Log("+++ ShopController.ConsumeProduct(String) : Void");
        
        foreach (var item in shopProducts.Values)
        {
            if (item.productId == productId) {
                if (item.OnPurchase == null) {
                    if (showDebug)
                        Debug.Log("Purchase completed but there is no OnPurchase action!");
                }
                else {
                    item.OnPurchase();
					OnConsumed();
                }
            
                break;
            }
        }
    }
	
	public void ConsumeProduct(ShopProductsEnum product)
    {
        Debug.Log("+++ ShopController.ConsumeProduct(ShopProductsEnum) : Void");

        if (shopProducts[product].OnPurchase == null) {
            if (showDebug)
                Debug.Log("Purchase completed but there is no OnPurchase action!");
        }
        else {
            shopProducts[product].OnPurchase();
			OnConsumed();
        }
    }

    #endregion
}
