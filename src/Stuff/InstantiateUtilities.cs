/*
 * Builds a sibling object with the same local transform, mesh and material, carrying only a
 * MeshFilter and MeshRenderer and named with "copy" appended.
 */
using UnityEngine;

namespace Stuff
{
	public class InstantiateUtilities
	{
        public static GameObject CopyObjectAsMeshRenderer(GameObject obj)
        {
            GameObject copy = new GameObject(obj.name + "copy");
            // The parent is set first so the copied local values are relative to the same parent
            // as the source.
            copy.transform.parent = obj.transform.parent;
            copy.transform.localPosition = obj.transform.localPosition;
            copy.transform.localRotation = obj.transform.localRotation;
            copy.transform.localScale = obj.transform.localScale;
            copy.AddComponent<MeshFilter>();
            copy.GetComponent<MeshFilter>().mesh = obj.GetComponent<MeshFilter>().mesh;
            copy.AddComponent<MeshRenderer>();
            copy.GetComponent<MeshRenderer>().renderer.material = obj.GetComponent<MeshRenderer>().renderer.material;
            return copy;
        }
	}
}
