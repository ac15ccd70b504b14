/// <summary>
/// Button kinds for the gameplay screens, six in all.
/// </summary>
public enum GameplayButtonType
{
    PLAY_AND_TUTORIAL,
    PLAY,
    DONTSHOW,
    PAUSE,
    EXIT,
    SUMMARY,
}
