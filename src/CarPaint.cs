using UnityEngine;

/// <summary>
/// A paint for one car; ChangeCarpaint puts its material on the car's body.
/// </summary>
[System.Serializable]
public class CarPaint : PlayerItem
{
	public Material material;

	public override string Preffname()
	{
		return ItemType_String(ItemType.CARPAINT);
	}

	/// <summary>
	/// Paints belong to the car they sit on, so the group is the current car.
	/// </summary>
	public override int Get_id_group()
	{
		return CurrentCar.car.id_prefs;
	}
}
