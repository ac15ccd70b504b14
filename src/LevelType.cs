/// <summary>
/// Four level kinds, numbered 0 to 3 in declaration order; an unset field is DriftBurner.
/// </summary>
public enum LevelType
{
    DriftBurner,
    DriftParking,
    Track,
    Tutorial,
}
