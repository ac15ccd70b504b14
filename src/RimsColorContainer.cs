using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Chooses the rim colour for the current car and applies its material to every listed renderer.
/// </summary>
public class RimsColorContainer : SingletonBehaviour<RimsColorContainer>, IItemsContainer
{
	public List<RimColor> rimColors = new List<RimColor>();
	public GameObject[] gfxObject_rims;
	public int currentId;

	void Awake()
	{
		rimColors.Sort();
	}

	public void Save()
	{
		rimColors[currentId].Save();
	}

	/// <summary>
	/// If no saved id_prefs matches, currentId keeps its value.
	/// </summary>
	public void Load()
	{
		var savedId = rimColors[0].Load();
		var id = 0;
		foreach (var rimColor in rimColors)
		{
			rimColor.LoadPossesion();
		}
		foreach (var rimColor in rimColors)
		{
			if (rimColor.id_prefs == savedId)
			{
				currentId = id;
				break;
			}
			id++;
		}
		SetMaterial();
	}

	public void Next()
	{
		currentId = (currentId + 1) % rimColors.Count;
		SetMaterial();
		Save();
	}

	public void Previous()
	{
		currentId = (rimColors.Count + currentId - 1) % rimColors.Count;
		SetMaterial();
		Save();
	}

	void SetMaterial()
	{
		foreach (GameObject gfx in gfxObject_rims)
		{
			gfx.renderer.material = rimColors[currentId].material;
		}
	}

	public PlayerItem GetPlayerItem()
	{
		return rimColors[currentId];
	}
}
