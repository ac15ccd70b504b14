/*
 * Buys and picks car parts in the garage, then checks what the car shows, how much cash is left
 * and what survives Play.Restart. Garage sets the cash before opening the garage, so every price
 * is tried against a known amount. Paint, Part and Rim read the shown material or the part objects
 * back from the scene. Most tests tap a selector, step with its Next or Previous button and then
 * tap Buy.
 */
using UnityEngine;
using Xunit;

public class GarageTests
{
	static Material Paint(string car)
	{
		return GameObject.Find(car + " Paint").renderer.sharedMaterial;
	}

	/// <summary>
	/// Reads part k of the car at index car. If the car's component T is a ChangeSpoiler, the part
	/// comes from its spoiler list; otherwise the component is cast to CarUpgrades and the part
	/// comes from its upgrade list, and a T of any other type makes the cast fail.
	/// </summary>
	static GameObject Part<T>(int car, int k) where T : Component
	{
		Component parts = CarsContainer.Instance.cars[car].car.GetComponent<T>();
		ChangeSpoiler spoilers = parts as ChangeSpoiler;
		return spoilers != null ? spoilers.spoilers[k].spoiler : ((CarUpgrades)parts).carUpgrades[k].upgrade;
	}

	static GameObject Rim(int k)
	{
		return RimsContainer.Instance.rims[k].rim;
	}

	static Scene Garage(int cash)
	{
		Scene scene = Play.Start();
		Score.cash = cash;
		scene.Tap("Garage");
		return scene;
	}

	[Fact]
	public void ABoughtPaintShowsOnTheCarAndComesBackAfterARestart()
	{
		Scene scene = Garage(2000);
		scene.Tap("Paint");
		scene.Tap("Paint Next");
		// The second paint costs 500 of the 2000, which leaves the 1500 checked after Buy. Once
		// the paint is bought, the Buy button is gone.
		Assert.Contains("PRICE: 500    [Price]", scene.Screen());

		scene.Tap("Buy");

		Assert.Contains("CASH: 1500    [Garage Cash]", scene.Screen());
		Assert.DoesNotContain("BUY   [Buy]", scene.Screen());
		Material red = CurrentCar.gameObject.GetComponent<ChangeCarpaint>().carPaints[1].material;
		Assert.Same(red, Paint("Coupe"));

		// The restart reloads the saved state, so the bought paint and the cash must come back
		// without any new taps.
		scene = Play.Restart();
		Assert.Same(CurrentCar.gameObject.GetComponent<ChangeCarpaint>().carPaints[1].material, Paint("Coupe"));
		Assert.Contains("CASH: 1500    [Cash]", scene.Screen());
	}

	[Fact]
	public void EverySelectorShowsItsChoiceAndKeepsItForItsCarAfterARestart()
	{
		Scene scene = Garage(100000);
		foreach (string selector in new[] { "Car", "Spoiler", "Upgrade", "Rims", "Rim Color" })
		{
			scene.Tap(selector);
			// Each selector steps to its second choice and buys it. Rim Size, below, is stepped
			// but never bought, and it is still kept.
			scene.Tap(selector + " Next");
			scene.Tap("Buy");
		}
		scene.Tap("Rim Size");
		scene.Tap("Rim Size Next");

		scene = Play.Restart();
		Assert.Equal("Sedan", CurrentCar.gameObject.name);
		Assert.True(CarsContainer.Instance.cars[1].car.gameObject.activeSelf);
		Assert.False(CarsContainer.Instance.cars[0].car.gameObject.activeSelf);
		Assert.True(Part<ChangeSpoiler>(1, 1).activeSelf);
		Assert.False(Part<ChangeSpoiler>(1, 0).activeSelf);
		Assert.True(Part<CarUpgrades>(1, 1).activeSelf);
		Assert.False(Part<CarUpgrades>(1, 0).activeSelf);
		Assert.True(Rim(1).activeSelf);
		Assert.False(Rim(0).activeSelf);
		Assert.Equal(1.05f, Rim(1).transform.localScale.x, 3);
		Assert.Equal(Color.black, Rim(1).renderer.sharedMaterial.color);
		// Five amounts come off the 100000, one for each Buy in the loop; the rim size is not
		// charged.
		Assert.Equal(100000 - 15000 - 800 - 1500 - 1000 - 400, Score.cash);

		// The Coupe keeps its own parts; the rims bought for the Sedan are owned for it too.
		scene.Tap("Garage");
		// Stepping back to car 0 shows its own first spoiler and a rim scale of 1. The second rim
		// set stays owned, so no Buy is offered, while the Coupe's second spoiler still has to be
		// bought.
		scene.Tap("Previous Car");
		Assert.True(CarsContainer.Instance.cars[0].car.gameObject.activeSelf);
		Assert.True(Part<ChangeSpoiler>(0, 0).activeSelf);
		Assert.True(Rim(0).activeSelf);
		Assert.Equal(1f, Rim(0).transform.localScale.x, 3);
		scene.Tap("Rims");
		scene.Tap("Rims Next");
		Assert.DoesNotContain("BUY   [Buy]", scene.Screen());
		scene.Tap("Spoiler");
		scene.Tap("Spoiler Next");
		Assert.Contains("BUY   [Buy]", scene.Screen());
	}

	[Fact]
	public void WithTooLittleCashNothingChangesAndCancelPutsBackTheOwnedChoice()
	{
		Scene scene = Garage(499);
		Material white = Paint("Coupe");
		scene.Tap("Paint");
		scene.Tap("Paint Next");
		// 499 is one short of the 500 price, so Buy changes neither the cash nor the ownership.
		// Cancel then drops the previewed paint and puts the white one back, and the white paint
		// also holds after a restart.
		scene.Tap("Buy");

		Assert.Contains("CASH: 499    [Garage Cash]", scene.Screen());
		Assert.Contains("PRICE: 500    [Price]", scene.Screen());
		Assert.False(CurrentCar.gameObject.GetComponent<ChangeCarpaint>().carPaints[1].possesion);

		scene.Tap("Cancel");
		Assert.DoesNotContain("BUY   [Buy]", scene.Screen());
		Assert.Same(white, Paint("Coupe"));
		Play.Restart();
		Assert.Equal(Color.white, Paint("Coupe").color);
		Assert.Equal(499, Score.cash);
	}

	[Fact]
	public void AnItemOnSaleCostsHalf()
	{
		Scene scene = Garage(30000);
		CarsContainer.Instance.cars[3].is_on_sale = true;
		scene.Tap("Car");
		// Previous from the first car wraps around to car index 3, the one put on sale. Its price
		// shows as 30000, and buying it spends all the cash.
		scene.Tap("Car Previous");
		Assert.Contains("PRICE: 30000    [Price]", scene.Screen());

		scene.Tap("Buy");

		Assert.Contains("CASH: 0    [Garage Cash]", scene.Screen());
		Assert.True(CarsContainer.Instance.cars[3].car.gameObject.activeSelf);
	}

	[Fact]
	public void OwningANewCarOrTheTruckRecordsItsAchievement()
	{
		Scene scene = Garage(75000);
		scene.Tap("Car");
		scene.Tap("Car Next");
		scene.Tap("Buy");
		Assert.Equal(0, PlayerPrefs.GetInt("achievement_truck", 0));
		// The new-car flag is read after tapping Car again, not straight after Buy, and the truck
		// flag stays 0 for the Sedan.
		scene.Tap("Car");
		Assert.Equal(1, PlayerPrefs.GetInt("achievement_new_car", 0));
		Assert.Equal(0, PlayerPrefs.GetInt("achievement_truck", 0));

		// From car index 1, two Previous steps wrap around to index 3, and that car's flag is
		// checked after a restart.
		scene.Tap("Car Previous");
		scene.Tap("Car Previous");
		scene.Tap("Buy");
		Play.Restart();
		Assert.Equal(1, PlayerPrefs.GetInt("achievement_truck", 0));
	}

	[Fact]
	public void ASwipeOnTheTurntableTurnsTheCarItsWayAndNothingTurnsWithoutOne()
	{
		Scene scene = Garage(0);
		Transform car = CurrentCar.transform;
		// The first wait shows that the car does not turn on its own. Each swipe then turns it
		// during 2 seconds in the swipe's direction: the positive swipe gives a positive forward
		// x, and the negative one pulls it back by more than 0.1.
		scene.Wait(1f);
		Assert.Equal(0f, car.forward.x);

		scene.Swipe("Turntable", 50f);
		scene.Wait(2f);
		float turned = car.forward.x;
		Assert.True(turned > 0.1f);

		scene.Swipe("Turntable", -50f);
		scene.Wait(2f);
		Assert.True(car.forward.x < turned - 0.1f);
	}
}
