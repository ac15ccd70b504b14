/*
 * IAP.testNextPurchaseSucceeds is set before a tap so that the purchase succeeds. Without it,
 * tapping a pack grants nothing. Cash is checked on screen and the granted flags in the statics.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
	[Fact]
	public void TheStoreShowsTheStorePricesAndAnUnpaidPackGrantsNothing()
	{
		Scene scene = Play.Start();
		scene.Tap("Store");
		Assert.Contains("$0.99   [smallSupply Price]", scene.Screen());
		Assert.Contains("$2.99   [diamondPack Price]", scene.Screen());

		scene.Tap("diamondPack");
		Assert.Equal(0, Score.cash);
		Assert.False(GameSettings.IS_PAID_USER);
		Assert.False(TimeControler.unlimited_time_shift);
		Assert.False(RimsContainer.AllRims);
		Assert.Contains("CASH: 0    [Store Cash]", scene.Screen());
	}

	[Fact]
	public void APaidPackGrantsItsGoodsOnceAndTheyAreKept()
	{
		Scene scene = Play.Start();
		scene.Tap("Store");
		IAP.testNextPurchaseSucceeds = true;
		scene.Tap("diamondPack");
		// The flag is not set again for the second tap, so only one pack is granted: 200000, not
		// twice that.
		scene.Tap("diamondPack");

		Assert.Contains("CASH: 200000    [Store Cash]", scene.Screen());
		// Restart reloads the statics from the saves, so each value checked below is one that was
		// stored.
		scene = Play.Restart();
		Assert.Equal(200000, Score.cash);
		Assert.True(GameSettings.IS_PAID_USER && GameSettings.IS_HIGH_MONETIZATION_USER);
		Assert.True(TimeControler.unlimited_time_shift);
		Assert.True(RimsContainer.AllRims && RimsContainer.Instance.rims.TrueForAll(rim => rim.possesion));
		Assert.True(Season.ExtraFeeForUnlock);
	}

	[Fact]
	public void TheBiggerMultiplierStaysAndABigPackAddsTheBonus()
	{
		Scene scene = Play.Start();
		scene.Tap("Store");
		foreach (string pack in new[] { "goldStack", "smallSupply" })
		{
			// The flag is set again for each pack, as a purchase uses it up.
			IAP.testNextPurchaseSucceeds = true;
			scene.Tap(pack);
		}
		// A full reserve now holds four times ten seconds; the player's ten fill a quarter of it.
		Assert.Equal(0.25f, TimeControler.normalized_timeShift);

		IAP.testNextPurchaseSucceeds = true;
		scene.Tap("bigDelivery");
		// The first pack made the player a paid one, so the big delivery adds its bonus.
		Assert.Equal(5000 + 2500 + 30000 + 10000, Score.cash);
		// After the big delivery the reserve is full under the multiplier that was kept.
		Assert.Equal(1f, TimeControler.normalized_timeShift);
	}
}
