/// <summary>
/// Which amount an item label counts: money or bullet_time.
/// </summary>
public enum ItemAmountType
{
    money,
    bullet_time,
}
