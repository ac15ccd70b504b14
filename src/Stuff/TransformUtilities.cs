using UnityEngine;

namespace Stuff
{
	public class TransformUtilities
	{
		/// <summary>
		/// Puts child under parent at the parent's origin with no rotation of its own; resetScale also
		/// sets its local scale to one, otherwise the scale is left as it was.
		/// </summary>
		public static void SetParentAndResetTransform(GameObject child, GameObject parent, bool resetScale)
		{
			child.transform.parent = parent.transform;
			child.transform.localPosition = Vector3.zero;
			child.transform.localRotation = Quaternion.identity;
			if (resetScale)
				child.transform.localScale = Vector3.one;
		}
	}
}
