/// <summary>
/// NEXT is 0 and PREVIOUS is 1, the default of an unset field.
/// </summary>
public enum NextPreviousChooserType
{
    NEXT,
    PREVIOUS,
}
