using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Chooses the rims and their size for the current car; both choices are saved per car. Indices refer
/// to the list after Awake sorts it.
/// </summary>
public class RimsContainer : SingletonBehaviour<RimsContainer>, IItemsContainer
{
	public List<Rim> rims = new List<Rim>();
	public int currentId;

	/// <summary>
	/// The scale of the rims at each size; a car starts at its CarParametrs.default_wheel_size.
	/// </summary>
	public float[] sizes = new float[] { 0.8f, 0.85f, 0.9f, 0.95f, 1f, 1.05f, 1.1f, 1.15f };
	public int size;

	/// <summary>
	/// Bought with the larger packs; kept in PlayerPrefs, and every rim counts as owned from the next
	/// Load on.
	/// </summary>
	public static bool AllRims
	{
		get { return PlayerPrefsX.GetBool("all_rims", false); }
		set { PlayerPrefsX.SetBool("all_rims", value); }
	}

	string sizePreffsString { get { return "rim_size_" + CurrentCar.car.id_prefs; } }

	void Awake()
	{
		rims.Sort();
	}

	public void Save()
	{
		rims[currentId].Save();
	}

	/// <summary>
	/// The saved rims are read through the first entry; if no id_prefs matches, currentId keeps its
	/// value.
	/// </summary>
	public void Load()
	{
		var savedId = rims[0].Load();
		var id = 0;
		foreach (var rim in rims)
		{
			rim.LoadPossesion();
			if (AllRims) rim.possesion = true;
		}
		foreach (var rim in rims)
		{
			if (rim.id_prefs == savedId)
			{
				currentId = id;
				break;
			}
			id++;
		}
		size = PlayerPrefs.GetInt(sizePreffsString, CurrentCar.car.car.default_wheel_size);
		SetRims();
	}

	public void Next()
	{
		currentId = (currentId + 1) % rims.Count;
		SetRims();
		Save();
	}

	public void Previous()
	{
		currentId = (rims.Count + currentId - 1) % rims.Count;
		SetRims();
		Save();
	}

	/// <summary>
	/// Sizes are free, so a new size is saved at once.
	/// </summary>
	public void NextSize()
	{
		size = (size + 1) % sizes.Length;
		SetRims();
		PlayerPrefs.SetInt(sizePreffsString, size);
	}

	public void PreviousSize()
	{
		size = (sizes.Length + size - 1) % sizes.Length;
		SetRims();
		PlayerPrefs.SetInt(sizePreffsString, size);
	}

	/// <summary>
	/// Only the chosen rims are active, at the chosen size.
	/// </summary>
	void SetRims()
	{
		for (int i = 0; i < rims.Count; i++)
		{
			rims[i].rim.SetActive(i == currentId);
		}
		rims[currentId].rim.transform.localScale = Vector3.one * sizes[size];
	}

	public PlayerItem GetPlayerItem()
	{
		return rims[currentId];
	}
}
