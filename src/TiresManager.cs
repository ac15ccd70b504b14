/*
 * Holds tire wear from 0 to 1, saves it in PlayerPrefs, and blends the smoke colours toward the
 * flame colour as the tires wear.
 */
using UnityEngine;

public class TiresManager : SingletonBehaviour<TiresManager>
{
	public Color normalSmokeColor;
	public Color secondNormalSmokeColor;
	public Color flameSmokeColor;
	public ParticleAnimator particles;
	
	public float tiresCondition = 1;
	
	public float tiresConditionInGame { 
		get { return 1f; }
	}
	
	public void Save() {
		PlayerPrefs.SetFloat("TiresCondition", tiresCondition);	
	}
	
	public void Load() {
		tiresCondition = PlayerPrefs.GetFloat("TiresCondition", 1.0f);
	}
	
	public void Buy() {
		tiresCondition = 1.0f;
		Save();
	}

	public void Use(float friction)
	{	
		// At friction 1 wear is 0.0033 per second, so a full set lasts about 303 seconds; the
		// clamp keeps it at 0 or above.
		tiresCondition = Mathf.Clamp01( tiresCondition - friction*Time.deltaTime*0.0033f );
	}
	
	void Update() {
		Color[] colors = particles.colorAnimation;
		// Full condition gives the normal colour and zero condition gives the pure flame colour.
		colors[0] = Color.Lerp(normalSmokeColor, flameSmokeColor, 1-tiresCondition);
		colors[1] = Color.Lerp(secondNormalSmokeColor, flameSmokeColor, 1-tiresCondition);
		particles.colorAnimation = colors;
	}
}
