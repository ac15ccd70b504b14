using UnityEngine;

/// <summary>
/// A bar that fills with time (0..1) by stretching along its local x from nothing to its own
/// length. With selfControl it fills itself over one second; callers that drive time turn it off.
/// </summary>
public class MeshSpoot : MonoBehaviour
{
	public bool selfControl = true;
	public bool tween_as_cube_power_function = true;
	public float time;

	Vector3 scale;

	void Awake()
	{
		scale = transform.localScale;
	}

	void Update()
	{
		if (selfControl)
			time = Mathf.Clamp01(time + Time.deltaTime);

		// The cube starts the fill slowly and ends it fast.
		float fill = Mathf.Clamp01(time);
		if (tween_as_cube_power_function)
			fill = Mathf.Pow(fill, 3);

		transform.localScale = new Vector3(scale.x * fill, scale.y, scale.z);
	}
}
