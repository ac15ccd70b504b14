using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A car the player can buy and drive. The selected car is one choice for the whole game, so it is not
/// saved per car (setOnCar is false), and all cars form one group.
/// </summary>
[System.Serializable]
public class Car : PlayerItem
{
	public CarParametrs car;
	/// <summary>
	/// True for the truck.
	/// </summary>
	public bool isBig;

	public CarControl carControl { get { return car.GetComponent<CarControl>(); } }

	Dictionary<CarStatEnum, carStat> stats;

	public Car()
	{
		setOnCar = false;
	}

	public override string Preffname()
	{
		return ItemType_String(ItemType.CAR);
	}

	public override int Get_id_group()
	{
		return 0;
	}

	/// <summary>
	/// One stat per type, made on first use; each loads its saved value for this car.
	/// </summary>
	public carStat CarStat(CarStatEnum type)
	{
		if (stats == null)
			stats = new Dictionary<CarStatEnum, carStat>();
		if (!stats.ContainsKey(type))
			stats[type] = NewStat(type);
		return stats[type];
	}

	/// <summary>
	/// The tuning range of each stat and where it starts.
	/// </summary>
	carStat NewStat(CarStatEnum type)
	{
		switch (type)
		{
			case CarStatEnum.NegativeComber:
				return new carStat(type, this, 0f, 8f, 0.25f);
			case CarStatEnum.Brakes:
				return new carStat(type, this, 0.5f, 1.5f, 0.5f);
			case CarStatEnum.Motor:
				return new carStat(type, this, 5f, 15f, 0.5f);
			case CarStatEnum.SteerMax:
				return new carStat(type, this, 40f, 80f, 70f, true);
			case CarStatEnum.AxisWidth:
				return new carStat(type, this, 1.4f, 2f, 0.5f);
			case CarStatEnum.RearGrip:
				return new carStat(type, this, 0.5f, 1.5f, 0.5f);
			case CarStatEnum.FrontGrip:
			default:
				return new carStat(type, this, 0.5f, 1.5f, 0.5f);
		}
	}

	public void ResetStats()
	{
		foreach (CarStatEnum type in Enum.GetValues(typeof(CarStatEnum)))
		{
			CarStat(type).Reset();
		}
	}

	/// <summary>
	/// Runs when this car becomes the current one: pushes its stats into its CarControl and loads its
	/// upgrade, paint and spoiler, and the rims and rim colour chosen for it.
	/// </summary>
	public void Setup()
	{
		foreach (CarStatEnum type in Enum.GetValues(typeof(CarStatEnum)))
		{
			CarStat(type).UpdateGuiAndCar();
		}

		CarUpgrades upgrades = car.GetComponent<CarUpgrades>();
		if (upgrades != null) upgrades.Load();

		ChangeCarpaint carpaint = car.GetComponent<ChangeCarpaint>();
		if (carpaint != null) carpaint.Load();

		ChangeSpoiler spoiler = car.GetComponent<ChangeSpoiler>();
		if (spoiler != null) spoiler.Load();

		SingletonBehaviour<RimsContainer>.Instance.Load();
		SingletonBehaviour<RimsColorContainer>.Instance.Load();
	}
}
