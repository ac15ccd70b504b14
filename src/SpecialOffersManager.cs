using System;
using UnityEngine;

/// <summary>
/// Puts the truck on sale for a while, again and again. The first sale starts a random
/// truckPromotionStartMin to truckPromotionStartMax hours after the first session; each lasts
/// truckPromotionDuration hours, with truckPromotionInterval hours between sales.
/// </summary>
public class SpecialOffersManager : SingletonBehaviour<SpecialOffersManager>
{
	/// <summary>
	/// Runs after CarsContainer has loaded ownership; owned trucks are never on sale.
	/// </summary>
	public void InitSetupCarsForSale()
	{
		foreach (Car car in SingletonBehaviour<CarsContainer>.Instance.cars)
		{
			if (car.isBig && !car.possesion)
				SetupPromotion(car);
		}
	}

	void SetupPromotion(Car car)
	{
		DateTime now = DateTime.Now;
		DateTime start = PromotionStart(car, now);
		car.is_promoted_to_be_on_sale = true;
		car.is_on_sale = false;
		if (now < start)
			return;

		double duration = ResourcesData.truckPromotionDuration.value;
		double period = duration + ResourcesData.truckPromotionInterval.value;
		// Hours already spent in the current sale-and-pause cycle.
		double hoursInCycle = (now - start).TotalHours % period;
		if (hoursInCycle < duration)
		{
			car.is_on_sale = true;
			car.end_promotion_time = now.AddHours(duration - hoursInCycle);
		}
	}

	/// <summary>
	/// The first session's time and the random draw are kept in PlayerPrefs, so the schedule stays the
	/// same between sessions while the start tunables, remote ones included, still place it.
	/// </summary>
	DateTime PromotionStart(Car car, DateTime now)
	{
		string key = "truck_promotion_first_session_" + car.id_prefs;
		string saved = PlayerPrefs.GetString(key, string.Empty);
		if (saved == string.Empty)
		{
			saved = now.Ticks.ToString();
			PlayerPrefs.SetString(key, saved);
			PlayerPrefs.SetFloat(key + "_draw", UnityEngine.Random.value);
		}

		float min = ResourcesData.truckPromotionStartMin.value;
		float max = ResourcesData.truckPromotionStartMax.value;
		return new DateTime(long.Parse(saved)).AddHours(min + PlayerPrefs.GetFloat(key + "_draw", 0f) * (max - min));
	}
}
