/*
 * Gives static access to the selected car and its components. Each public property asks
 * CarsContainer.Instance.current for the car again and calls GetComponent, so it follows the
 * current selection. Inicialize runs Refresh once, and Refresh fills the private static fields
 * from the current car.
 */
using UnityEngine;

public class CurrentCar  {

    public static CarControl carControl { get { Inicialize(); return gameObject.GetComponent<CarControl>(); } }
	public static CarVisuals carVisual { get { Inicialize(); return gameObject.GetComponent<CarVisuals>(); } }
    public static CarParametrs carParametrs { get { Inicialize(); return gameObject.GetComponent<CarParametrs>(); } }

    public static CarSound carSound { get { Inicialize(); return gameObject.GetComponent<CarSound>(); } }
    public static GameObject gameObject { get { Inicialize(); return CurrentCar.car.car.gameObject; } }
    public static Rigidbody rigidBody { get { Inicialize(); return CurrentCar.gameObject.rigidbody; } }
    /// <summary>
    /// Reaches initialisation through the gameObject property.
    /// </summary>
    public static Transform transform { get { return CurrentCar.gameObject.transform; } }

    public static Car car{ get{ Inicialize(); return CarsContainer.Instance.current; } }

    

    private static CarControl _carControl;
    private static CarVisuals _carVisual;
    private static CarParametrs _carParametrs;
    private static CarSound _carSound;
    private static GameObject _gameObject;
    private static Rigidbody _rigidBody;
    private static Transform _transform;
    private static Car _car;

    static bool inicialized = false;
    public static void Inicialize()
    {
        if (!inicialized)
        {
            Refresh();
        }
        // The flag is set after the first Refresh, so later calls skip it; after that, Refresh
        // runs only when called directly.
        inicialized = true;
    }

	/// <summary>
	/// CarsContainer.SetCar calls this after switching cars, before the new car's Setup.
	/// </summary>
	public static void Refresh()
    {
        _car = CarsContainer.Instance.current;
        _gameObject = _car.car.gameObject;
        _carControl = _gameObject.GetComponent<CarControl>();
        _carVisual = _gameObject.GetComponent<CarVisuals>();
        _carParametrs = _gameObject.GetComponent<CarParametrs>();
        _carSound = _gameObject.GetComponent<CarSound>();        
		_rigidBody = _gameObject.rigidbody;
		_transform = _gameObject.transform;
    }
}
