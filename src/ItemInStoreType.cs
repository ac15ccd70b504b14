/// <summary>
/// The kind of store item; money is the only one.
/// </summary>
public enum ItemInStoreType
{
    money,
}
