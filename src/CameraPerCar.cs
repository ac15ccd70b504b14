using UnityEngine;

/// <summary>
/// Holds a list of camera transforms for one car; only checks at wake-up that the array was
/// assigned.
/// </summary>
public class CameraPerCar : MonoBehaviour {
	public Transform[] Cameras;
	// Use this for initialization
	void Awake() {
		if (Cameras == null) {
			Debug.LogError("CAMERAS_PER_CAR == null");
		}
	}
}
