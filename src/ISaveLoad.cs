/// <summary>
/// An item whose selection is kept in PlayerPrefs.
/// </summary>
public interface ISaveLoad
{
}
