/*
 * Keeps a sorted list of upgrades where currentId is a position in that list. Load finds the saved
 * upgrade, hides the others and shows it. Next and Previous cycle with wraparound, then save.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarUpgrades : MonoBehaviour,
    IItemsContainer
{
	public List<CarUpgrade> carUpgrades = new List<CarUpgrade>();
	public int meshMaterialId;
	
	public int currentId;

    public void Awake()
    {
        carUpgrades.Sort();
    }

    void Start()
    { }
    public void Save()
    {
        carUpgrades[currentId].Save();
    }

    public void Load()
    {
       
        // The saved id is read through the first entry. If no upgrade matches, currentId keeps its
        // value and no upgrade is shown.
        var savedId = carUpgrades[0].Load();
        var id = 0;
        foreach (var upgrade in carUpgrades)
        {
            upgrade.LoadPossesion();           
            upgrade.Hide();
        }
        foreach (var upgrade in carUpgrades)
        {
            if (upgrade.id_prefs == savedId)
            {
                currentId = id; 
                upgrade.Show();
                break;
            }
            id++;
        }
        
    }

    public void Next()
    {
		carUpgrades[currentId].Hide();
        currentId = (currentId + 1) % carUpgrades.Count; 

		carUpgrades[currentId].Show();
        Save();
    }

    public void Previous()
    {
        carUpgrades[currentId].Hide();
        // Adding Count keeps the index from going negative; with 4 upgrades, stepping back from 0
        // gives (4 + 0 - 1) % 4 = 3.
        currentId = (carUpgrades.Count + currentId - 1) % carUpgrades.Count; 
		carUpgrades[currentId].Show();
        Save();
    }

    public PlayerItem GetPlayerItem()
    {
        return carUpgrades[currentId];
    }
}
