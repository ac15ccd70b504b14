using UnityEngine;

/// <summary>
/// The room a DropDownList item takes above and below itself when the list stacks it.
/// </summary>
public class ObjectWithSpacing : MonoBehaviour
{
	public float up;
	public float down;
}
