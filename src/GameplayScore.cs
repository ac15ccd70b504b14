/// <summary>
/// The score of the ride in progress; LeaderBoards keeps it as the level's best when it is higher.
/// </summary>
public static class GameplayScore
{
	public static int score;

	/// <summary>
	/// Called when a ride starts.
	/// </summary>
	public static void Reset()
	{
		score = 0;
	}
}
