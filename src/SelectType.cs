/// <summary>
/// Like NextPreviousChooserType, NEXT is 0 and PREVIOUS 1; SET_CURRENT_SELECTOR adds 2.
/// </summary>
public enum SelectType
{
    NEXT,
    PREVIOUS,
    SET_CURRENT_SELECTOR,
}
