/*
 * Base class for buyable items persisted in PlayerPrefs. Ownership is stored under a key built
 * from the prefs name, group and id. The item selected for a group is stored under a key that can
 * also include the current car's id. Buy deducts cash, marks the item owned, saves it as the
 * selection, and then runs the OnPurchase hook. Items sort by id_menu.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public enum ItemType
{
    CARPAINT,
    RIMS,
    RIM_MATERIAL,
    CAR_UPGRADE,
    CAR,
    RIM_GROUP,
    SPOILER,
    RIM_SIZE
}

[System.Serializable]
public class PlayerItem : IBuyable, ISaveLoad, IComparable<PlayerItem>
{
    #region Itemtype_and_string
    static Dictionary <ItemType ,string> item_typeToString_dictionary;

    static PlayerItem()
    {
        item_typeToString_dictionary = new Dictionary<ItemType, string>();
        item_typeToString_dictionary.Add(ItemType.CARPAINT, "carpaint");
        item_typeToString_dictionary.Add(ItemType.RIMS, "rims");
        item_typeToString_dictionary.Add(ItemType.RIM_MATERIAL, "rims_material");
        item_typeToString_dictionary.Add(ItemType.CAR_UPGRADE, "car_upgrade");
        item_typeToString_dictionary.Add(ItemType.CAR, "car");
        item_typeToString_dictionary.Add(ItemType.RIM_GROUP, "rim_group");
        item_typeToString_dictionary.Add(ItemType.SPOILER, "spoiler");
    }

    public static string ItemType_String(ItemType type)
    {
        return item_typeToString_dictionary[type];
    }
    #endregion

    public int id_prefs_default;

    public int id_menu;
	public int id_prefs;
	public bool is_on_sale;
	public bool is_promoted_to_be_on_sale;
	public DateTime end_promotion_time;
	public bool possesion;
	public bool default_item;
	
	public int price = 1000;
	/// <summary>
	/// Integer division: a price of 1000 gives 500 and 999 gives 499.
	/// </summary>
	public int price_on_sale { get { return price/2; } }
	
	public bool setOnCar = true;
	
	public int id_group { get { return Get_id_group(); } }
	public virtual int Get_id_group(){ return -1; }

    [HideInInspector]
	public virtual string Preffname() { return string.Empty; }
    /// <summary>
    /// Example: with setOnCar true and a current car whose id_prefs is 3, the prefix is "soc_3".
    /// With setOnCar false it is "soc_-1" whatever the car.
    /// </summary>
    public string prefixSetOnCar { get { return "soc_"+(setOnCar ? CurrentCar.car.id_prefs : -1); }}
	
	public string playerPreffsString { get { return prefixSetOnCar + Preffname() + "_" + id_group; }}
    public string playerPreffsStringPossesion { get { return "pos_" + Preffname()+"_"+ id_group + "_" + id_prefs; } }

	public bool Buy()
	{
		// Cash equal to the effective price is enough; only a higher price fails and leaves
		// everything unchanged.
		int _price = is_on_sale ? price_on_sale : price;
		if (_price > Score.cash)
		{
			return false;
		}
		else 
		{
			Score.cash -= _price;
			SetOwn(true);
			Save();
			OnPurchase();
			return true;
		}
	}

    public void SetOwn(bool value)
    {
        PlayerPrefs.SetInt(playerPreffsStringPossesion, value ? 1 : 0);
		possesion = value;
    }

	public void LoadPossesion()
	{
        // The item counts as owned if it is a default item, its stored flag is 1, or its price is
        // zero.
        possesion = (default_item || (PlayerPrefs.GetInt(playerPreffsStringPossesion, 0) == 1 ? true : false) || price == 0);
	}

    public void Save()
    {
        // Only owned or default items are written as the group's selection; otherwise the stored
        // choice stays as it was.
        if (possesion || default_item)
            PlayerPrefs.SetInt(playerPreffsString, id_prefs);
    }

    public int Load()
    {
        // Returns the saved selection for this key, or id_prefs_default if nothing has been saved.
        return PlayerPrefs.GetInt(playerPreffsString, id_prefs_default);
    }

    public virtual void OnPurchase()
    {
    }

    public virtual int CompareTo(PlayerItem other)
    {
        if (other == null) return 1;
        return id_menu.CompareTo(other.id_menu);
    }
}
