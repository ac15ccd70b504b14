/// <summary>
/// An item whose selection is kept in PlayerPrefs; Load returns the saved id.
/// </summary>
public interface ISaveLoad
{
	void Save();
	int Load();
}
