/// <summary>
/// A list of items the garage selectors step through; GetPlayerItem is the one now chosen.
/// </summary>
public interface IItemsContainer
{
	void Next();
	void Previous();
	PlayerItem GetPlayerItem();
}
