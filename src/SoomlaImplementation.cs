using Soomla.Store;

internal class SoomlaImplementation : IStoreAssets {

    /// <summary>
    /// Each item id must equal ShopController's iapPrefix plus the product suffix. Otherwise a
    /// purchase here will not match any ShopController product, and no reward will be granted.
    /// </summary>
    public const string small_supply_ID = "com.ai.driftzone.small_supply";
    /// <summary>
    /// The pack carries 0 currency. The cash and other rewards are applied by ShopController's
    /// OnPurchase for the matching product id.
    /// </summary>
    public static VirtualCurrencyPack SMALL_SUPPLY = new VirtualCurrencyPack(				// item 
        "Small Supply",                                           // name
        "", // description
        "com.ai.driftzone.small_supply",                                       // item id
        0,                                                     // number of currencies in the pack
        "cash",                                               // the currency associated with this pack
        new PurchaseWithMarket(small_supply_ID, 0.99));

    public const string gold_stack_2 = "com.ai.driftzone.gold_stack_2";
    public static VirtualCurrencyPack GOLD_STACK = new VirtualCurrencyPack(					// item
        "Gold Stack",                                           // name
        "T", // description
        "com.ai.driftzone.gold_stack_2",                                       // item id
        0,                                                     // number of currencies in the pack
        "cash",                                               // the currency associated with this pack
        new PurchaseWithMarket(gold_stack_2, 1.99));

    public const string trunk_full_of_gold_2 = "com.ai.driftzone.trunk_full_of_gold_2";
    public static VirtualCurrencyPack TRUNK_FULL_OF_GOLD = new VirtualCurrencyPack(			// item
        "Trunk Full of Gold",                                          // name
        "", // description
        "com.ai.driftzone.trunk_full_of_gold_2",                                       // item id
        0,                                                     // number of currencies in the pack
        "cash",                                               // the currency associated with this pack
        new PurchaseWithMarket(trunk_full_of_gold_2, 2.99));

    public const string big_delivery_2 = "com.ai.driftzone.big_delivery_2";
    public static VirtualCurrencyPack BIG_DELIVERY = new VirtualCurrencyPack(						// item
        "Big Delivery",                                           // name
        "", // description
        "com.ai.driftzone.big_delivery_2",                                       // item id
        0,                                                     // number of currencies in the pack
        "cash",                                               // the currency associated with this pack
        new PurchaseWithMarket(big_delivery_2, 2.99));

    public const string golden_vault_2 = "com.ai.driftzone.golden_vault_2";
    public static VirtualCurrencyPack GOLDEN_VAULT = new VirtualCurrencyPack(						// item
        "Golden Vault",                                           // name
        "", // description
        "com.ai.driftzone.golden_vault_2",                                       // item id
        0,                                                     // number of currencies in the pack
        "cash",                                               // the currency associated with this pack
        new PurchaseWithMarket(golden_vault_2, 2.99));

    public const string diamond_pack = "com.ai.driftzone.diamond_pack";
    public static VirtualCurrencyPack DIAMOND_PACK = new VirtualCurrencyPack(						// item
        "Diamond Pack",                                           // name
        "", // description
        "com.ai.driftzone.diamond_pack",                                       // item id
        0,                                                     // number of currencies in the pack
        "cash",                                               // the currency associated with this pack
        new PurchaseWithMarket(diamond_pack, 2.99));

    /// <summary>
    /// Every pack names "cash" as its currency, so this id must match, and CASH must be returned
    /// from GetCurrencies.
    /// </summary>
    public const string Cash = "cash";
    public static VirtualCurrency CASH = new VirtualCurrency(								// item
        "Cash",                                     			  // name
        "",                        // description
		Cash                                                // item id
    );


    /** IStoreAsssets Implementation **/

    public VirtualCategory[] GetCategories() {
        // Returns an empty array rather than null because no categories are used.
        return new VirtualCategory[] { };
    }

    public VirtualCurrency[] GetCurrencies() {
        return new VirtualCurrency[] { CASH };
    }

    public VirtualCurrencyPack[] GetCurrencyPacks() {
        return new VirtualCurrencyPack[] { SMALL_SUPPLY, GOLD_STACK, TRUNK_FULL_OF_GOLD, BIG_DELIVERY, GOLDEN_VAULT, DIAMOND_PACK };
    }

    public VirtualGood[] GetGoods() {
        // There are no goods; every item sold is a currency pack.
        return new VirtualGood[] {  };
    }

    /// <summary>
    /// Changing the store assets may need a higher version number so that the saved metadata is
    /// refreshed.
    /// </summary>
    public int GetVersion() {
        return 0;
    }

    /// <summary>
    /// The store must be initialized with these assets before the background billing service is
    /// started.
    /// </summary>
    public static void Init() {
        SoomlaStore.Initialize(new SoomlaImplementation());

        SoomlaStore.StartIabServiceInBg();
    }
}
