using UnityEngine;
using Stuff;

/// <summary>
/// Hides the easter egg at one of the current season's anchors for each ride, and takes it away
/// in the menus. A season without anchors has no egg.
/// </summary>
public class EasterManager : SingletonBehaviour<EasterManager>
{
	public GameObject egg;

	public void SetupForLevel()
	{
		Transform[] anchors = LevelsManager.CurrentSeason.EasterEggAnchor0;
		if (anchors == null || anchors.Length == 0)
		{
			egg.SetActive(false);
			return;
		}

		Transform anchor = anchors[MathfUtilities.ArrayClamp((int)(Random.value * anchors.Length), anchors.Length)];
		egg.transform.position = anchor.position;
		egg.transform.rotation = anchor.rotation;
		egg.SetActive(true);
	}

	public void SetupForMenu()
	{
		egg.SetActive(false);
	}
}
