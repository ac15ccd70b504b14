/// <summary>
/// The achievements the game awards, each under its id in PluginsConfiguration.Achievements.
/// </summary>
public static class AchievementsManager
{
	/// <summary>
	/// Each achievement's earned flag is saved under "achievement_" plus the name of its enum
	/// member, such as achievement_selfie, so renaming a member forgets achievements already
	/// earned.
	/// </summary>
	public static Achievement Selfie = new Achievement(PluginsConfiguration.Achievements.selfie);
	public static Achievement Social = new Achievement(PluginsConfiguration.Achievements.social);
	public static Achievement Truck = new Achievement(PluginsConfiguration.Achievements.truck);
	/// <summary>
	/// The field and enum names differ here: NewCar is saved as achievement_new_car.
	/// </summary>
	public static Achievement NewCar = new Achievement(PluginsConfiguration.Achievements.new_car);
	/// <summary>
	/// Saved as achievement_visitGarage, not under the field's name.
	/// </summary>
	public static Achievement GarageVisited = new Achievement(PluginsConfiguration.Achievements.visitGarage);
	public static Achievement ShopVisited = new Achievement(PluginsConfiguration.Achievements.visitShop);
	public static Achievement DriftAddicted = new Achievement(PluginsConfiguration.Achievements.driftAddicted);
	public static Achievement Unlock2ndSeason = new Achievement(PluginsConfiguration.Achievements.unlock2ndSeason);
}
