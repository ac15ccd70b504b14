using UnityEngine;

/// <summary>
/// A spoiler for one car; ChangeSpoiler activates the selected one's object.
/// </summary>
[System.Serializable]
public class Spoiler : PlayerItem
{
	public GameObject spoiler;

	public override string Preffname()
	{
		return ItemType_String(ItemType.SPOILER);
	}

	/// <summary>
	/// Spoilers belong to the car they sit on, so the group is the current car.
	/// </summary>
	public override int Get_id_group()
	{
		return CurrentCar.car.id_prefs;
	}
}
