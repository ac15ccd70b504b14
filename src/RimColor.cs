using UnityEngine;

/// <summary>
/// A rim colour, offered for every car like the rims; its material goes on the rims.
/// </summary>
[System.Serializable]
public class RimColor : PlayerItem
{
	public Material material;

	public override string Preffname()
	{
		return ItemType_String(ItemType.RIM_MATERIAL);
	}

	public override int Get_id_group()
	{
		return 0;
	}
}
