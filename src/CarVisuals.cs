using UnityEngine;

/// <summary>
/// The car's visual effects; Skid is the tyre skid amount CarSound mixes into the slip sound.
/// </summary>
public class CarVisuals : MonoBehaviour
{
	public float Skid;
}
