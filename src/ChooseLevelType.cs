/// <summary>
/// A single kind of level choice button, NEXT, exists.
/// </summary>
public enum ChooseLevelType
{
    NEXT,
}
