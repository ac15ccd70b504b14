/// <summary>
/// The two kinds of car parameter button: Increse and Decrese.
/// </summary>
public enum CarParametrsButtonType
{
    Increse,
    Decrese,
}
