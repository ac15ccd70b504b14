/*
 * Selects a paint from a sorted list and applies its material to every listed graphics object.
 * Load restores the saved paint, and Next and Previous wrap around, apply the material and save.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ChangeCarpaint : MonoBehaviour, IItemsContainer
{
    public List<CarPaint> carPaints = new List<CarPaint>();
    public GameObject[] gfxObject_carpaint;
    public int currentId;

    public void Awake()
    {
        carPaints.Sort();
    }

    void Start()
    { }

    public void Save()
    {
        carPaints[currentId].Save();
    }

    public void Load()
    {
        // The saved id is read through the first paint. If none matches, currentId stays and
        // SetMaterial applies the paint at that index.
        var saveId = carPaints[0].Load();
        var id = 0;
        foreach (var paint in carPaints)
        {
            paint.LoadPossesion();
        }
        foreach (var paint in carPaints)
        {
            if (paint.id_prefs == saveId)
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
        currentId = (currentId + 1) % carPaints.Count;		
		
        SetMaterial();
        Save();
    }

    public void Previous()
    {
        // Adding Count stops the index going negative before the modulo.
        currentId = (carPaints.Count + currentId - 1) % carPaints.Count;
		
        SetMaterial();
        Save();
    }
	
	private void SetMaterial() {
		foreach (GameObject gfx in gfxObject_carpaint) {
			gfx.renderer.material = carPaints[currentId].material;
		}
	}

    public PlayerItem GetPlayerItem()
    {
        return carPaints[currentId];
    }
	
}
