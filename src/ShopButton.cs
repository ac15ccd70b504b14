/*
 * Shows one product's store price on a TextMesh and starts a platform purchase when the button is
 * touched. The price is refreshed on Awake and whenever ShopController reports that product data
 * has downloaded. Only that report sets ready, so touches before it do nothing. A successful
 * purchase calls ShopController.ConsumeProduct to apply the product's reward.
 */
using UnityEngine;

public class ShopButton : MenuButton
{
    public ShopController.ShopProductsEnum product;
    public TextMesh price_textMesh;
	
	bool ready = false;

    void Awake()
    {
        // odswierzenie ceny w sklepie na podstawie danych z GPG
        if (ShopController.Instance.productsDataDonwloaded)
            OnProductsDownloaded();
        else UpdatePrice();
    }

    void UpdatePrice()
    {
        price_textMesh.text = ShopController.Instance.GetPrice(product);
    }
	
	void OnEnable()
	{
		// The immediate call also covers data that arrived while the button was disabled, because
		// the event would not fire again.
		ShopController.Instance.OnProductsDataDownloaded += OnProductsDownloaded;
		if (ShopController.Instance.productsDataDonwloaded) OnProductsDownloaded();
	}
	
	void OnDisable()
	{
		if (ShopController.Instance != null)
			ShopController.Instance.OnProductsDataDownloaded -= OnProductsDownloaded;
	}
	
	void OnProductsDownloaded()
	{
		ready = true;
		UpdatePrice();
	}

    public override void OnTouch()
    {
        Debug.Log("+++ ShopButton");
        if (ready) {
            // w zależności od typu produktu:
            if (ShopController.Instance.IsConsumable(product)) {
                IAP.purchaseConsumableProduct(ShopController.Instance.GetProductId(product), (purchased, error) => OnPurchase(purchased, error));
            }
            else {
                IAP.purchaseNonconsumableProduct(ShopController.Instance.GetProductId(product), (purchased, error) => OnPurchase(purchased, error));
            }
        }
    }
	
    /// <summary>
    /// A failed purchase grants nothing and is only logged when the controller's showDebug is set.
    /// </summary>
    void OnPurchase(bool purchased, string error)
    {
        if (purchased) {
            ShopController.Instance.ConsumeProduct(product);
        }
        else {
            if (ShopController.Instance.showDebug)
                Debug.Log("IAP - purchase failed: " + error);
        }
    }
}
