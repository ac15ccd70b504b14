/*
 * Remote settings come from Play.Settings, or from no server at all. The tests check which
 * settings the game applies, clamps and saves, and which it keeps after a restart without a
 * server.
 */
using UnityEngine;
using Xunit;

public class StartUpTests
{
	[Fact]
	public void RemoteSettingsAreClampedSavedAndKeptAfterARestartWithoutTheServer()
	{
		Play.Start(Play.Settings("truck_price", "250000", "score_scale", "0", "halloween", "True"));
		Assert.True(ResourcesManager.ready);
		// The 250000 is above the bound, so 200000 is stored. The score scale of 0 is raised to
		// 0.01.
		Assert.Equal(200000, PlayerPrefs.GetInt("ResourcesData_truckPrice", 0));
		Assert.True(ResourcesManager.first_inicialization);
		Assert.True(ResourcesManager.ready_first_inicialization);

		Scene scene = Play.Restart();
		// The second start is no longer the first, but the settings saved on the first are still
		// ready.
		Assert.False(ResourcesManager.first_inicialization);
		Assert.True(ResourcesManager.ready_first_inicialization);
		Assert.Equal(200000, ResourcesData.truckPrice.value);
		Assert.Equal(0.01f, ResourcesData.scoreScale.value);
		Assert.True(ResourcesData.halloween.value);
		scene.Tap("Garage");
		scene.Tap("Car");
		// Three taps of Car Next reach the car whose price shows the saved 200000.
		for (int i = 0; i < 3; i++)
			scene.Tap("Car Next");
		Assert.Contains("PRICE: 200000    [Price]", scene.Screen());
	}

	[Fact]
	public void AnUnreachableAddressLeavesTheDefaultsAndTheGameRunsOn()
	{
		Scene scene = Play.Start();

		Assert.False(ResourcesManager.ready);
		Assert.Equal(60000, ResourcesData.truckPrice.value);
		Assert.Equal(0.8f, ResourcesData.scoreScale.value);
		Assert.False(ResourcesData.halloween.value);
		Assert.True(SoundManager.musicOn);
		scene.Tap("Garage");
		Assert.Contains("BACK   [Garage Back]", scene.Screen());
	}

	[Fact]
	public void AKeyLeftOutKeepsItsSavedValueAndABoundCapsTheOtherSide()
	{
		Play.Start(Play.Settings("truck_price", "-250000"));
		// truck_price is left out here, so the -250000 saved earlier stays at its lower bound of
		// -100000. score_scale 50 is capped at 10.
		Play.Restart(Play.Settings("score_scale", "50", "musicOn", "False"));

		Assert.Equal(-100000, ResourcesData.truckPrice.value);
		Assert.Equal(10f, ResourcesData.scoreScale.value);
		Assert.False(SoundManager.musicOn);
		Assert.True(SoundManager.Instance.music.mute);
	}
}
