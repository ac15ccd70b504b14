/*
 * Cycles through a sorted list of spoilers. Load restores the saved one, and Next and Previous
 * wrap around, update which spoiler object is active, and save.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ChangeSpoiler : MonoBehaviour,
    IItemsContainer
{
    public List<Spoiler> spoilers = new List<Spoiler>();
    public GameObject[] gfxObject_carpaint;
    public int currentId;
    public void Awake()
    {
        spoilers.Sort();
    }

    void Start()
    { }

    public void Save()
    {
        spoilers[currentId].Save();
    }

    public void Load()
    {
        // The saved id is read through the first spoiler; with no match, currentId is left
        // unchanged.
        var savedId = spoilers[0].Load();
        var id = 0;
        foreach (var spoiler in spoilers)
        {
            spoiler.LoadPossesion();
        }
        foreach (var spoiler in spoilers)
        {
            if (spoiler.id_prefs == savedId)
            {
                currentId = id; 
                break;
            }
            id++;
        }

        SetSpoiler();
    }

    public void Next()
    {
        currentId = (currentId + 1) % spoilers.Count;

        SetSpoiler();
        Save();
    }

    public void Previous()
    {
        currentId = (spoilers.Count + currentId - 1 )% spoilers.Count;

        SetSpoiler();
        Save();
    }

    private void SetSpoiler()
    {
        foreach (var spoiler in spoilers)
        {
            // Activates each spoiler whose id_prefs equals currentId, which is a position in the
            // sorted list, and deactivates the rest.
            spoiler.spoiler.SetActive(currentId == spoiler.id_prefs);
        }
    }

    public PlayerItem GetPlayerItem()
    {
        return spoilers[currentId];
    }
	
}
