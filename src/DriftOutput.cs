/// <summary>
/// How hard the current car is drifting, about 0..1; CarSound turns it into the slip sound.
/// </summary>
public static class DriftOutput
{
	public static float drift;
}
