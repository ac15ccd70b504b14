using UnityEngine;

public class GameManager : SingletonBehaviour<GameManager>
{
	/// <summary>
	/// Set in the scene: every season counts as available, whatever the score.
	/// </summary>
	public bool allSeasonsUnlocked;
}
