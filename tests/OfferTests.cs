using System;
using UnityEngine;
using Xunit;

public class OfferTests
{
	static Car Truck { get { return CarsContainer.Instance.cars[3]; } }

	[Fact]
	public void ATruckOnSaleShowsTheOfferWithItsCountdownAndTheOfferClosesTheMainMenu()
	{
		Scene scene = Play.Start();
		Assert.DoesNotContain(scene.Screen(), line => line.Contains("[Offer]"));

		// The first session was 13 hours ago and the draw was the earliest start: one hour into the sale.
		PlayerPrefs.SetString("truck_promotion_first_session_3", DateTime.Now.AddHours(-13).Ticks.ToString());
		PlayerPrefs.SetFloat("truck_promotion_first_session_3_draw", 0f);
		scene = Play.Restart();
		Assert.Contains("TRUCK -50%   [Offer]", scene.Screen());
		Assert.Contains("10   [Offer Hours]", scene.Screen());
		Assert.Contains("59   [Offer Minutes]", scene.Screen());

		scene.Tap("Offer");
		Assert.False(MainMenuManager.Instance.MainMenu.gameObject.activeSelf);
		Assert.Equal(new[] { "TRUCK ON SALE: HALF PRICE   [Offer Text]", "TO THE GARAGE   [Offer Garage]" }, scene.Screen());
		scene.Tap("Offer Garage");
		Assert.Same(MainMenuManager.Instance.Garage, MainMenuManager.Instance.currentMenu);
		Assert.True(Truck.is_on_sale);
	}

	[Fact]
	public void TheRemoteTunablesPlaceTheSalesAndAnEndedOrOwnedTruckHasNone()
	{
		Play.Start(Play.Settings("truck_promotion_start_min", "-2", "truck_promotion_start_max", "-2", "truck_promotion_duration", "1"));
		Assert.False(Truck.is_on_sale);
		// Two hours after the start: past the one-hour sale, in the twelve-hour pause.
		Play.Restart(Play.Settings("truck_promotion_interval", "1"));
		Assert.False(Truck.is_on_sale);

		// With one-hour pauses the second sale has just begun.
		Scene scene = Play.Restart();
		Assert.True(Truck.is_on_sale);
		Assert.Contains("00   [Offer Hours]", scene.Screen());
		Assert.Contains("59   [Offer Minutes]", scene.Screen());

		Truck.end_promotion_time = DateTime.Now.AddSeconds(-1);
		scene.Wait(0.1f);
		Assert.False(Truck.is_on_sale);
		Assert.DoesNotContain(scene.Screen(), line => line.Contains("[Offer]"));

		PlayerPrefs.SetInt("pos_car_0_3", 1);
		scene = Play.Restart();
		Assert.False(Truck.is_on_sale);
		Assert.DoesNotContain(scene.Screen(), line => line.Contains("[Offer]"));
	}

	static void Ride(Scene scene, bool spendBulletTime)
	{
		scene.Tap("Play");
		scene.Tap("Level 1-1");
		scene.Tap("Start");
		if (spendBulletTime)
			scene.Tap("Eat Time");
		scene.Wait(31f);
		scene.Tap("End Summary");
		scene.Wait(0.1f);
	}

	[Fact]
	public void AfterEachRideFreeCashShowsAndFreeBulletTimeOnlyWithTheReserveNotFull()
	{
		Scene scene = Play.Start();
		Ride(scene, true);
		Assert.Contains("500   [Free Cash Amount]", scene.Screen());
		Assert.Contains("FREE BULLET TIME   [Free Bullet Time]", scene.Screen());

		// While the free-cash video is used up, every third ride gives it back.
		PlayerPrefsX.SetBool("videoCashConsumed", true);
		TimeControler.timeShift = 10f;
		scene.Tap("Continue");
		Ride(scene, false);
		Assert.Contains("FREE CASH   [Free Cash]", scene.Screen());
		Assert.DoesNotContain("FREE BULLET TIME   [Free Bullet Time]", scene.Screen());
		GameplayManager.OnFinishedGameplay();
		Assert.True(PlayerPrefsX.GetBool("videoCashConsumed", false));
		GameplayManager.OnFinishedGameplay();
		Assert.False(PlayerPrefsX.GetBool("videoCashConsumed", true));
		GameplayManager.OnFinishedGameplay();
		Assert.Equal(3, WatchVideo.NumberOfVideoCashCounter);

		// Three cash videos watched and the video used up: no free cash.
		PlayerPrefs.SetInt("NumberOfCashWatched", 3);
		PlayerPrefsX.SetBool("videoCashConsumed", true);
		scene = Play.Restart();
		Ride(scene, true);
		Assert.DoesNotContain("FREE CASH   [Free Cash]", scene.Screen());
		Assert.Contains("FREE BULLET TIME   [Free Bullet Time]", scene.Screen());

		// Checking for a video, of which there is none, hides both.
		PlayerPrefsX.SetBool("ResourcesData_videoAccessChecking", true);
		scene = Play.Restart();
		Ride(scene, true);
		Assert.DoesNotContain(scene.Screen(), line => line.Contains("[Free"));
	}

	[Fact]
	public void TheBonusFollowsSessionsAndPaymentAndTheMoreGamesButtonTheFailedDownload()
	{
		Scene scene = Play.Start();
		scene.Wait(3f);
		Assert.Contains("GET BONUS   [Bonus Off]", scene.Screen());
		Assert.DoesNotContain(scene.Screen(), line => line.Contains("MORE GAMES") || line.Contains("FREE MOTO") || line.Contains("APP STORE"));
		Assert.Contains("RATE US ON GOOGLE PLAY   [Rate Android]", scene.Screen());
		GameSettings.IS_PAID_USER = true;
		Assert.Contains("BONUS +30%   [Bonus On]", scene.Screen());

		// The fourth session has no bonus and no more-games button below five sessions; the fifth has both.
		PlayerPrefs.SetInt("nof_sessions", 3);
		PlayerPrefs.SetInt("ResourcesData_moreGamesMinSession", 5);
		PlayerPrefsX.SetBool("paid_user", false);
		PlayerPrefsX.SetBool("ResourcesData_freemoto", true);
		scene = Play.Restart();
		scene.Wait(3f);
		Assert.Contains("GET BONUS   [Bonus Off]", scene.Screen());
		Assert.DoesNotContain("MORE GAMES   [More Games Button]", scene.Screen());
		Assert.Contains("FREE MOTO   [Free Moto]", scene.Screen());
		scene = Play.Restart();
		scene.Wait(3f);
		Assert.Contains("BONUS +30%   [Bonus On]", scene.Screen());
		Assert.Contains("MORE GAMES   [More Games Button]", scene.Screen());

		// A more-games action handed in is what the button then does.
		bool clicked = false;
		scene.Find("More Games").GetComponent<MoreGamesFunkyButton>().SetupMoreGames(() => clicked = true);
		scene.Wait(3f);
		scene.Tap("More Games Button");
		Assert.True(clicked);
	}
}
