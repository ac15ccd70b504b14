using UnityEngine;

namespace Stuff
{
	public class InstantiateUtilities
	{
        /// <summary>
        /// Builds a sibling with the same local transform, mesh and material but no other
        /// components.
        /// </summary>
        public static GameObject CopyObjectAsMeshRenderer(GameObject obj)
        {
            GameObject goin = new GameObject(obj.name + "copy");
            goin.transform.parent = obj.transform.parent;
            goin.transform.localPosition = obj.transform.localPosition;
            goin.transform.localRotation = obj.transform.localRotation;
            goin.transform.localScale = obj.transform.localScale;
            goin.AddComponent<MeshFilter>();
            goin.GetComponent<MeshFilter>().mesh = obj.GetComponent<MeshFilter>().mesh;
            goin.AddComponent<MeshRenderer>();
            // Reading .material gives the copy its own material instance rather than a shared one.
            goin.GetComponent<MeshRenderer>().renderer.material = obj.GetComponent<MeshRenderer>().renderer.material;
            return goin;
        }
	}
}
