/*
 * One tunable car stat, kept as a 0–1 relative value mapped linearly onto [min, max]. It is loaded
 * and saved in PlayerPrefs under a key built from the car's prefs id and the stat type. The
 * relativeValue setter clamps the value, raises the static handlers for its type, writes the
 * absolute value into the car's control and saves. The NoUpdatingGui setter only clamps and saves.
 */
using UnityEngine;

public enum CarStatEnum
{
	NegativeComber,
	Brakes,
	Motor,
	SteerMax,
	AxisWidth,
	RearGrip,
	FrontGrip
}

public class carStat
{
	CarStatEnum type;
	Car car;
	float min;
	float max;
    float _rv;
	float defaultAbsoluteValue;
	
	public carStat(CarStatEnum type, Car car, float min, float max, float defaultValue, bool absolte = false)
	{
		this.type = type;
		this.car = car;
		this.min = min;
		this.max = max;
		if(absolte)
			defaultAbsoluteValue = defaultValue;
		else
			defaultAbsoluteValue = min + defaultValue*(max-min);
		
		Load();
	}
	
	public delegate void UpdateStatHandler();
    /// <summary>
    /// Handler slots indexed by the numeric value of CarStatEnum.
    /// </summary>
    public static UpdateStatHandler[] UpdateStat = new UpdateStatHandler[8];
    public static void UpdateStatHandler_Add(UpdateStatHandler handler, CarStatEnum type)
    {
        UpdateStat[(int)type] += handler;
    }
    public static void UpdateStatHandler_Minus(UpdateStatHandler handler, CarStatEnum type)
    {
        UpdateStat[(int)type] -= handler;
    }
	
    float step
	{
		get 
		{
			// Example: min 10 and max 30 give a step of 20/300, about 0.067 of the relative range.
			return (max-min)/(max*10);
		}
	}
	
    public float relativeValueWithNoUpdatingGui
    {
        set
        {
            _rv = Mathf.Clamp01(value);
            Save();
        }
    }
    
    public float relativeValue
	{
        get
        {
            return _rv;
        }
		set
		{	
			_rv = Mathf.Clamp01(value);
            UpdateGuiAndCar();
			Save();
		}
	}
	
	public float absoluteValue
	{
		get 
		{
			return (min + relativeValue*(max-min));
		}
	}
	
	public float defaultRelativeValue
	{
		get
		{
			// Inverse of absoluteValue: with min 10 and max 30, an absolute default of 15 gives
			// 0.25.
			return (defaultAbsoluteValue - min)/(max-min);
			
		}
	}
	
	public string ToString(string format)
	{
		return absoluteValue.ToString(format);
	}
	
    public void UpdateStatEvent()
    {
        UpdateStat[(int)type]();   
    }
    
	public void UpdateGuiAndCar()
	{
        if (UpdateStat[(int)type] != null)
            UpdateStat[(int)type]();
		UpdateCarControl();
	}
	
	public void Increse()
	{
		// The setter already notifies, applies and saves, so the next two calls do that work a
		// second time.
		relativeValue += step;
		UpdateGuiAndCar();
		Save();
	}
	
	public void Decrese()
	{
		relativeValue -= step;
		UpdateGuiAndCar();
		Save();
	}
	
	public void Reset()
	{
		relativeValue = defaultRelativeValue;
	}
	
	void Load()
	{
		// Loading goes through the setter that skips handlers and car updates. Constructing a stat
		// therefore only restores its value; UpdateCarControl applies it to the car.
		relativeValueWithNoUpdatingGui = PlayerPrefs.GetFloat("cs"+car.id_prefs+"t"+(int)type, defaultRelativeValue);
	}

	void Save()
	{
		PlayerPrefs.SetFloat("cs"+car.id_prefs+"t"+(int)type, relativeValue);
	}
	
    public void UpdateCarControl()
	{
        // Each type writes absoluteValue to one carControl field. NegativeComber and AxisWidth
        // also call UpdateAxis.
        switch(type)
		{
			case CarStatEnum.NegativeComber:
				car.carControl.Negatyw = absoluteValue;
				car.carControl.UpdateAxis();
				break;
				
			case CarStatEnum.SteerMax:
				car.carControl.steerMax = absoluteValue;
				break;
		
			case CarStatEnum.RearGrip:
				car.carControl.rearSidewaysGrip = absoluteValue;
				break;
				
			case CarStatEnum.FrontGrip:
				car.carControl.frontSidewaysGrip = absoluteValue;
				break;
			
            case CarStatEnum.Brakes:
                car.carControl.brakeForceFactor = absoluteValue;
                break;
			
            case CarStatEnum.Motor:
                car.carControl.motorMax = absoluteValue;
                break;
            
			case CarStatEnum.AxisWidth:
                car.carControl.AxisWidth = absoluteValue;
                car.carControl.UpdateAxis();
                break;
		}
	}
	
	
}
