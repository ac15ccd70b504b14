using UnityEngine;

/// <summary>
/// Frame of a level tile, tinted with the active colour while its level is the chosen one.
/// </summary>
public class Border : MonoBehaviour
{
	public bool marked;

	public void SetBorder()
	{
		if (marked)
			renderer.material.SetColor("_TintColor", ColorManager.Instance.activeBorderColor);
		else
			renderer.material.SetColor("_TintColor", ColorManager.Instance.inactiveBorderColor);
	}
}
