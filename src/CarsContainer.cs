/*
 * Holds the car list and a copy sorted into menu order. Load builds that list, restores ownership
 * and the saved selection, loads rims, then calls SetCar. SetCar activates the car whose id_menu
 * equals id_current, refreshes CurrentCar and raises OnCarChanged. The current property and Save
 * both index the sorted list with id_current.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class CarsContainer : SingletonBehaviour<CarsContainer>, IItemsContainer
{
    public List<Car> cars = new List<Car>();
    public int id_current;
    public static Action OnCarChanged;

    public List<Car> _cars_sorted_in_menu_order;

    public bool list_inicialized = false;

	public static bool Inicialized = false;

    public void LoadCarThatPlayerOwn()
    {
        // The saved selection is read through the first car. An owned car that is not a default
        // item grants the Truck achievement if it is big and NewCar otherwise.
        var savedId = cars[0].Load();
        foreach (var car in cars)
        {
            car.LoadPossesion();
            if (car.possesion)
            {
                if (!car.default_item && car.isBig)
                {
                    AchievementsManager.Truck.Achieve(false);
                } else if (! car.default_item)
                {
                    AchievementsManager.NewCar.Achieve(false);
                }
            }
        }
        foreach (var car in cars)
        {
            if (car.id_prefs == savedId)
            {
                // id_current stores the menu id; if no car matches, the previous value stays.
                id_current = car.id_menu;
                break;
            }
        }
    }

    public void InicializeLists()
    {
        // Later calls return early, so the sorted list is built only once.
        if (list_inicialized) return;

        // Built once for each instance.
        _cars_sorted_in_menu_order = new List<Car>();
        _cars_sorted_in_menu_order.AddRange(cars);
        _cars_sorted_in_menu_order.Sort();
        foreach (var c in _cars_sorted_in_menu_order)
        {
            // Copies each car's prefs id onto its CarParametrs component.
            c.car.id_prefsCopy = c.id_prefs;
        }
        list_inicialized = true;
    }

    void Start()
    {
        Load();
        SingletonBehaviour<SpecialOffersManager>.Instance.InitSetupCarsForSale();
		Inicialized = true;

        // Runs after Load, setting the price of the fourth entry of cars (inspector order, not the
        // sorted list) from ResourcesData.truckPrice.
        cars[3].price = ResourcesData.truckPrice.value;
        
    }

    public Car current
    {
        get
        {
            if (!list_inicialized)
            {
                InicializeLists();
            }
            return _cars_sorted_in_menu_order[id_current];
        }
    }


    public void Next()
    {
        // Wraps the selection; with 5 cars, Next from 4 goes to 0.
        id_current = (id_current + 1)  % cars.Count;
        SetCar(); 
        Save();

        BloonOnCameraMove.intensity = 1;
    }

    public void Previous()
    {
        id_current = (cars.Count + id_current - 1)  % cars.Count;
        SetCar(); 
        Save();
        BloonOnCameraMove.intensity = 1;
    }

    public void Save()
    {
        _cars_sorted_in_menu_order[id_current].Save();
    }

    public void Load()
    {
        InicializeLists();
        LoadCarThatPlayerOwn();
        RimsContainer.Instance.Load();
      

        SetCar();
    }

    public void SetCar()
    {
        foreach (var car in _cars_sorted_in_menu_order)
        {
            if (car.id_menu == id_current)
            {
                car.car.gameObject.SetActive(true);
            }
            else
            {
                car.car.gameObject.SetActive(false);
            }
        }
        // CurrentCar is refreshed before Setup so it points at the newly activated car.
        CurrentCar.Refresh();
        CurrentCar.car.Setup();

        if (OnCarChanged != null) OnCarChanged();
    }


    public PlayerItem GetPlayerItem()
    {
        return _cars_sorted_in_menu_order[id_current];
    }
}
