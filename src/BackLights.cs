/// <summary>
/// Whether the car's back lights are on in the main menu; the player switches them there.
/// </summary>
public static class BackLights
{
	public static bool on_in_mainmenu;
}
