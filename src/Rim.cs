using UnityEngine;

/// <summary>
/// A set of rims. The same rims are offered for every car, so one group holds them all; which one is
/// fitted is still saved per car.
/// </summary>
[System.Serializable]
public class Rim : PlayerItem
{
	public GameObject rim;

	public override string Preffname()
	{
		return ItemType_String(ItemType.RIMS);
	}

	public override int Get_id_group()
	{
		return 0;
	}
}
