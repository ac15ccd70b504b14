using UnityEngine;

/// <summary>
/// Shows the best score saved for its level on a level tile.
/// </summary>
public class LeaderBoardText : MonoBehaviour
{
	public Level level;

	void Update()
	{
		if (level != null)
			GetComponent<TextMesh>().text = SingletonBehaviour<LeaderBoards>.Instance.TopScoreForLevel(level).ToString();
	}
}
