/*
 * Drives a car's engine, slip and crash audio. Awake gathers every AudioSource field through
 * reflection. Switch does nothing until the static setuped flag is set, and the static active flag
 * is shared by all cars, so it decides whether every car plays sound. Update then shapes volume
 * and pitch from drift, skid and the car's inputs.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Stuff;

public class CarSound : MonoBehaviour
{
    public static Action OnBurst = null;

	public AudioSource Engine01, Engine02, Slip01, Crash01, Burst;

	CarVisuals carVisual;
	CarControl carControl;
    public List<AudioSource> allAoudiosorces = new List<AudioSource>();

	float restartEngine01;
    float handbrake;

	bool inAir = false;

    public static bool setuped = false;
    public static bool active = false;

    void Awake()
    {
        // Crash01 and Burst start muted, and Switch keeps Crash01 muted even when sound is active.
        allAoudiosorces = ReflectionUtilities.CollectAllFields<AudioSource, CarSound>(this);
        Crash01.mute = true;
        Burst.mute = true;
    }

    // Use this for initialization
	void Start () {
		carVisual = GetComponent<CarVisuals>();
		carControl = GetComponent<CarControl>();
        Switch();
	
	}

    void PlayBurstSound()
    {
        if (active)
        {
        }
    }

    public void Switch()
    {
        if (!setuped) return;

        if (active)
        {
            foreach (AudioSource s in allAoudiosorces)
            {
                s.mute = s == Crash01;
                // Only looping sources are started; Crash01 and Burst are skipped, and nothing
                // plays while the object is inactive.
                if (gameObject.activeSelf && s != Crash01 && s != Burst) s.Play();
                Engine01.volume = 0.03f;
                Engine02.volume = 0.03f;
                Slip01.volume = 0.03f;
            }
        }
        else
        {
            foreach (AudioSource s in allAoudiosorces)
            {
                s.mute = true;
            }
        }
    }

    void OnEnable()
    {
        Switch();
        OnBurst += PlayBurstSound;
    }

    void OnDisable()
    {
        foreach (AudioSource s in allAoudiosorces)
        {
            s.mute = true;
        }
        OnBurst -= PlayBurstSound;
    }
	
	// Update is called once per frame
	void Update () {
        if (!active) return;
        // Slip volume rises with DriftOutput.drift above 0.12, plus a skid term raised to a very
        // high power, so it adds almost nothing until the skid term nears 1.
        Slip01.volume = Mathf.Clamp01(Mathf.Lerp(Slip01.volume, 13f * (DriftOutput.drift - 0.12f +  0.25f * Mathf.Pow(Mathf.Clamp01((carVisual.Skid - 0.3f) / 19f), 102)) , 5f * Time.deltaTime));
		handbrake = Mathf.Lerp(handbrake, carControl.handbrakeInput, Time.deltaTime * 4f);
        
		Slip01.pitch = Time.timeScale * Mathf.Clamp(0.4f * (DriftOutput.drift) + carControl.motorInput / 2, 0.6f, 1.25f) * 0.7f * ( 1 + 0.25f * handbrake);
        var q = 0.8f + 0.05f * Mathf.PerlinNoise(carControl.transform.position.x * 0.1f, 0);
		Engine01.pitch = Time.timeScale * Mathf.Lerp(Engine01.pitch, Mathf.Clamp(carControl.motorInput * 10, 1f, 1.5f), Time.deltaTime);
				
		// Smoothing gets slower as throttle rises, because the rate is (1.5 - motorInput).
		Engine02_pitch = Time.timeScale * Mathf.Lerp(Engine02_pitch, Mathf.Clamp(Mathf.Abs(carControl.forwardSpeed / 30) * carControl.motorInput * 2.2f, 1f, 2.2f), (1.5f - carControl.motorInput) * Time.deltaTime);
        // A Perlin factor of roughly 0.8 to 0.85, taken from the car's x position, varies the
        // engine pitch as the car moves.
        Engine02.pitch = q * Engine02_pitch;
		Engine02.volume = Mathf.Lerp(Engine02.volume, 0.65f * Mathf.Clamp((carControl.motorInput - 0.2f) * 2, 0, 2), 6f * Time.deltaTime);
		// Engine01 fades as Engine02 grows. With motorInput at 0.5, Engine02 aims for 0.65 × 0.6 =
		// 0.39, which puts Engine01 near 0.5625 × 0.61 ≈ 0.34.
		Engine01.volume = 0.5625f * (1 - Engine02.volume);


	}
    public float extraPitch = 0f;

    private float Engine02_pitch = 1f;
}
