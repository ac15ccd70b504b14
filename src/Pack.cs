/*
 * Store pack button that shows its price split across two text fields; touching it only logs.
 */
using UnityEngine;

public class Pack : MenuButton
{
	public TextMesh priceSmall;
	public TextMesh priceBig;
	
	public TextMesh _text_val1;
	public TextMesh currency;
	
	public int _val1;
	public int price;
	
	public ItemInStoreType type;
	
	public void setItem()
	{
		// Example: a price of 1299 shows 99 in the small field and 12 in the big one.
		priceSmall.text = (price % 100).ToString(); 
		priceBig.text   = (price / 100).ToString(); 
		_text_val1.text = _val1.ToString();
	}
	
	// Use this for initialization
	void Start()
	{
		setItem();
	}
	
	void BuyCash()
	{
			
	}
	
	public override void OnTouch()
	{
		Debug.Log("+++ Pack");
	}
	
	void Update()
	{
	}
}
