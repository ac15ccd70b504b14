/// <summary>
/// Extra turning speed of the car in the garage, given by the player's swipes.
/// </summary>
public static class GarageRotation
{
	public static float extraSpeed;
}
