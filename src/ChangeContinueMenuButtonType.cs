/// <summary>
/// Three button kinds, NEXT, BACK and SKIP, for the continue menu.
/// </summary>
public enum ChangeContinueMenuButtonType
{
    NEXT,
    BACK,
    SKIP,
}
