using UnityEngine;

/// <summary>
/// A body upgrade for one car; only the selected one is shown.
/// </summary>
[System.Serializable]
public class CarUpgrade : PlayerItem
{
	public GameObject upgrade;

	public override string Preffname()
	{
		return ItemType_String(ItemType.CAR_UPGRADE);
	}

	/// <summary>
	/// Upgrades belong to the car they sit on, so the group is the current car.
	/// </summary>
	public override int Get_id_group()
	{
		return CurrentCar.car.id_prefs;
	}

	public void Show()
	{
		upgrade.SetActive(true);
	}

	public void Hide()
	{
		upgrade.SetActive(false);
	}
}
