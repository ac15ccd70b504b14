/*
 * Turns touches on in-scene control objects into steerValue, gasValue and handBreakValue for the
 * car. Each frame Update clears those values, eases the steering toward centre or toward tilt
 * input, then raycasts every touch and lets OnTouch act by the tag hit: gas pedal, reverse or
 * brake button, handbrake, or steering controls. The control mode is static, stored in
 * PlayerPrefs, and switches which object sets are active through the singleton instance. Update
 * also picks the reverse/drive/brake button state in GuiManager and tints the tilt indicators.
 */
using UnityEngine;

/// <summary>
/// ChangeMode only activates objects for ACCEL and BUTTONS. HARD and NORMAL leave both object sets
/// inactive.
/// </summary>
public enum ControlType
{
    ACCEL,
    BUTTONS,
    HARD,
    NORMAL,
}
public class TouchSteering : SingletonBehaviour<TouchSteering> {
	
	public Transform steeringWheel;
	public Transform gasPedal;
	public Transform turnLeftButton;
	public Transform turnRightButton;
	public Transform gasMin;
	public Transform gasMax;
	public ExtraTimeButton extraTimeButton;
    public static bool buttonSteering = false;
    public Transform arrowMin;
    public Transform arrowMax;
  public FingerPrint gasPedal_fingerPrint;
	public float steerValue = 0;
	public float gasValue = 0;
	public float breakValue = 0;
	public float handBreakValue = 0;
	public Transform arrowControls;
    public float cameraRotation = 0f;
	private int activeTouch = -1;
	
	private int direction = 0;
	public float angle = 0;
	
	private Rect touchZone;
	private Vector2 wheelCenter;
	private Vector2 startPosition;
	private Vector2 lastPosition;
	private Vector2 touchPosition;
	private Vector2 relativePosition;
	private Vector2 desiredPosition;

	private Vector2 lastRelativePosition;
	private Vector2 tmpPosition;

	private bool steering;
	private Ray ray;
	private RaycastHit hit;

	public  GameObject[]  Objects_for_Acceleration_Mode;
    public GameObject[] Objects_for_Button_Mode;

    public Camera parentCamera;

    public Renderer leftAccelPrint;
    public Renderer rightAccelPrint;

	void Awake(){
	    if(parentCamera == null){
		  	parentCamera = Camera.main;
		}
	}
	void Start(){
        ChangeMode();
	}
     void OnEnable(){
        // Re-enabling re-runs ChangeMode, so the active object set matches a mode changed while
        // this was disabled.
        Start();
    }
    static ControlType _controlType = ControlType.ACCEL;
    static bool loaded = false;

    public static ControlType controlType
    {
        get
        {
            if (!loaded)
            {
                _controlType = (ControlType)PlayerPrefs.GetInt("control_md",((int)ControlType.ACCEL));
                // loaded is set before ChangeMode runs, because ChangeMode reads controlType
                // again; that nested read then returns the cached value.
                loaded = true;
                Instance.ChangeMode();
            }
            return _controlType;
        }
        set
        {
            // Setting the current mode again writes nothing and leaves objects untouched.
            if (value != _controlType)
            {
                _controlType = value;
                PlayerPrefs.SetInt("control_md", (int)_controlType);
                Instance.ChangeMode();
            
            }
        }
    }

    public void ChangeMode()
    {
       
        foreach (GameObject go in Objects_for_Button_Mode)
            go.SetActive(controlType == ControlType.BUTTONS);
            foreach (GameObject go in Objects_for_Acceleration_Mode)
                go.SetActive(controlType == ControlType.ACCEL);
    }
    void Reverse()
    {
        // Half gas together with the reverse flag on the car.
        gasValue = 0.5f;
        CarMain.Instance.reverse = true;
    }
	void ComputeGasValue(Vector3 point){	
		// Measures from the shared hit field that Update's raycast fills, not from the point
		// argument.
		float distanceToMin = Vector3.Distance(hit.point,gasMin.position);
		float distanceToMax = Vector3.Distance(hit.point, gasMax.position);
		float dist = Vector3.Distance(gasMin.position , gasMax.position);
		// Past the pedal's full length from gasMin means full gas and the full-gas colour.
		if(distanceToMin > dist){
            CarMain.Instance.reverse = false;
			gasValue = 1;
			handBreakValue = 1;
            gas_pressed = 1;
            GuiManager.instance.Setup_RDB_Buttons(2);
            gasPedal_fingerPrint.OnTouch(gas100, hit.point);
		}else{
            // Touches that are neither past the end nor within length of gasMax leave gasValue at
            // the 0 Update set.
            if (distanceToMax < dist)
            {
                CarMain.Instance.reverse = false;
                gasValue = Mathf.Clamp(distanceToMin / dist, 0f, 1f); //Paskaita cik ks attaals 0-1
                // Cosine easing. A ratio of 0.5 stays about 0.5, but 0.25 gives (1 − cos 0.785) /
                // 2 ≈ 0.146, so gas rises gently near gasMin.
                gasValue = (1 - Mathf.Cos(gasValue * 3.14f)) / 2;
                gas_pressed = 1;
                GuiManager.instance.Setup_RDB_Buttons(2);
                Color targetClr = gas100;
                // The colour blends gas0 to gas50 to gas100. A gasValue of 0.75 gives the midpoint
                // of gas50 and gas100.
                if (gasValue > 0.5f)
                    targetClr = Color.Lerp(gas50, gas100, (gasValue - 0.5f) * 2);
                else
                    targetClr = Color.Lerp(gas0, gas50, gasValue * 2);
                gasPedal_fingerPrint.OnTouch(targetClr, hit.point);
            }
            
		}
	}

	void ComputeStearValue(Vector3 point){
        steering = true;
		Vector3 middle = (arrowMax.position+arrowMin.position)*0.5f;
		float multiplier = 0;
		// The sign is +1 when the touch is nearer arrowMax and −1 when nearer arrowMin.
		if(Vector3.Distance(point , arrowMin.position) > Vector3.Distance(point, arrowMax.position))multiplier=1; else multiplier=-1;
		float dist = Vector3.Distance(arrowMin.position , middle);
		
		// The distance from the bar's middle is divided by half the bar length, so a touch at
		// either end gives ±1.
		float offset = (Vector3.Distance(point,middle)*multiplier)/dist;
        float finalVal = Mathf.Clamp(offset, -1f, 1f) * 1f;
        // Abs drops the sign, and the multiplier puts it back. Halfway to an end gives 0.5⁴ =
        // 0.0625, so small offsets barely steer.
        finalVal = multiplier * Mathf.Pow(Mathf.Abs(finalVal), 4);
		// Replaces, rather than adds to, the current steering value.
		buttonSteerValue = finalVal;
	}
	public float buttonSteerValue = 0;
	void OnTouch(){
        Debug.Log("+++ TouchSteering");
		if(hit.transform.tag == "gasPedal"){
            ComputeGasValue(hit.point);
        }else if(hit.transform.tag == "rdb"){
            
            // Reverse only when the car has stayed slow long enough for velocity0_lerped to fall
            // below 0.8, gas was not recently pressed, and forward speed is under 0.8. Otherwise
            // this button brakes with the handbrake.
            if (velocity0_lerped < 0.8f && gas_pressed < 0.5f && CurrentCar.carControl.forwardSpeed < 0.8f)
              Reverse();
			else
			  handBreakValue = 1; ;
         }else if(hit.transform.tag == "handBreak") {
            handBreakValue = 1;
        }
        if (controlType == ControlType.BUTTONS)
        {
            if (hit.transform.tag == "turnLeft")
            {
                steering = true;
                // Holding a turn button ramps the value by the rotation speed per second, kept
                // between −1 and 1.
                buttonSteerValue -= steeringWheelRotationSpeed * Time.deltaTime;
                buttonSteerValue = Mathf.Clamp(buttonSteerValue, -1f, 1f);
            }
            else if (hit.transform.tag == "turnRight")
            {
                steering = true; 
                buttonSteerValue += steeringWheelRotationSpeed * Time.deltaTime;
                buttonSteerValue = Mathf.Clamp(buttonSteerValue, -1f, 1f);
            }
            else if (hit.transform.tag == "arrowControls")
            {
                ComputeStearValue(hit.point);
            }
        }
	}
	void OnNoTouch ()
	{
	}
    public float maxAngle = -130;
	void Update(){		
        float steeringWheelSpeedFactor = 5;
		// Reads the handbrake from the previous frame before the reset below, so the wheel returns
		// to centre more slowly while the handbrake is held.
		if(handBreakValue > 0){
			steeringWheelSpeedFactor = 0.3f;
		}
		gasValue = 0;
		breakValue = 0;
		handBreakValue = 0;
        // With deltaTime 0.02 and factor 5, the value moves 10% toward zero: 1 becomes 0.9.
        buttonSteerValue = Mathf.Lerp(buttonSteerValue, 0, Time.deltaTime * steeringWheelSpeedFactor);
        if (controlType == ControlType.ACCEL)
        {
            // In tilt mode the value closely follows the tilt input, at 20 times deltaTime per
            // frame.
            buttonSteerValue = Mathf.Clamp(Mathf.Lerp(buttonSteerValue, AccleSteering.Instance.horizontalinput * 1, Time.deltaTime * 20), -1, 1);
        }
        // While steering is off, gas and brakes stay at the zero set above, and steerValue keeps
        // its last value.
        if (!GameplayManager.Instance.stearing) {
            return;
        }
        // Touching the gas sets this to 1. Once the gas is released it falls toward −1 and soon
        // drops below 0, which the button-state check below tests.
        gas_pressed = Mathf.Lerp(gas_pressed,-1, 10 * Time.deltaTime);
        
        foreach (var touch in Input.touches){
            
            // Each touch casts up to 50 units through the control camera, limited by the 4096
            // layer mask. The hit is stored in the field that OnTouch reads.
            if (Physics.Raycast(parentCamera.ScreenPointToRay(touch.position), out hit, 50f, 4096))
            {
                OnTouch();
            }
        }
        // Scales steering by the car's steerMax: 70 keeps the factor at 1.0, and 35 gives 0.95.
        buttonSteerValue *= (0.9f + 0.1f * CurrentCar.carControl.steerMax / 70);
        steerValue = buttonSteerValue;

        // Stays 1 while moving. Once speed is under 0.8 it eases toward −1, so the reverse and
        // stopped states only come after the car has stayed slow.
        if (CurrentCar.carControl.forwardSpeed < 0.8f)
        {
            velocity0_lerped = Mathf.Lerp(velocity0_lerped, -1f, 5.5f * Time.deltaTime);
        }
        else velocity0_lerped = 1;

        // The else belongs to the inner if, so the button state is set only after the gas has been
        // released.
        if(gas_pressed < 0f)
        if(velocity0_lerped < 0f && CurrentCar.carControl.forwardSpeed < 0.1f)
            GuiManager.instance.Setup_RDB_Buttons(0);
        else
            GuiManager.instance.Setup_RDB_Buttons(1);
        if(controlType == ControlType.ACCEL) {
        // Tilt input of −0.5 tints the left print halfway between black and AccelPrintColor and
        // leaves the right one black.
        leftAccelPrint.material.SetColor("_TintColor",Color.Lerp(Color.black, AccelPrintColor, Mathf.Clamp01(-AccleSteering.Instance.horizontalinput)));
        rightAccelPrint.material.SetColor("_TintColor" , Color.Lerp(Color.black, AccelPrintColor, Mathf.Clamp01(AccleSteering.Instance.horizontalinput)));
    }
	}
    public Color AccelPrintColor;
	float AngleDir(Vector3 fwd, Vector3 targetDir, Vector3 up) {
		// The cross product's alignment with up tells which side of fwd targetDir lies on.
		Vector3 perp = Vector3.Cross(fwd, targetDir);
		float dir = Vector3.Dot(perp, up);
		// Returns +1, 0 or -1
		if (dir > 0.0) {
			return 1.0f;
		} else if (dir < 0.0) {
			return -1.0f;
		} else {
			return 0.0f;
		}
	}
    private float rotationSpeed;
    private float steeringWheelRotationSpeed;
    public Color gas100;
    public Color gas50;
    public Color gas0;

    public bool stearingOn;
    /// <summary>
    /// Compared with 0.8 before reversing and with 0 when choosing the stopped button state.
    /// </summary>
    public float velocity0_lerped = 0;
    public float gas_pressed;
}
