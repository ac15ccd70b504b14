using UnityEngine;

/// <summary>
/// Camera glow: intensity flashes to 1 when the view jumps (another car, another camera) and dies
/// away; the gameplay and main menu vignettes are swapped by GameplayManager.
/// </summary>
public class BloonOnCameraMove : SingletonBehaviour<BloonOnCameraMove>
{
	public GameObject Vinete_Gameplay;
	public GameObject Vinete_MainMenu;

	public static float intensity;

	void Update()
	{
		// Eases toward 0, so a flash fades within about a second.
		intensity = Mathf.Lerp(intensity, 0, 3f * Time.deltaTime);
	}
}
