/// <summary>
/// An item the player can buy with cash.
/// </summary>
public interface IBuyable
{
}
