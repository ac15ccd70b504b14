/*
 * Helpers that search the Transform hierarchy for a component: up the parent chain, among
 * siblings, or across direct children. The single-result helpers return the first match, or null
 * when there is none. The list helpers return one entry per matching child, and an empty list if
 * nothing matches.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Stuff
{
public static class HierarchyUtilities
{
    /// <summary>
    /// Starts at the parent, so obj's own components are never checked; returns the nearest
    /// ancestor with T, or null once the root is passed.
    /// </summary>
    public static T Get_From_Parents<T>(this GameObject obj) where T : Component
    {
        Transform parent = obj.transform;
        while (true)
        {
            if (parent.parent)
                parent = parent.parent;
            else
                return null;
            
            if (parent.GetComponent(typeof(T)))
                return parent.GetComponent(typeof(T)) as T;
        }
    }
    /// <summary>
    /// Scans every child of the parent in sibling order, obj included, and returns the first T
    /// found.
    /// </summary>
    public static T Get_From_Brotherhood<T>(this GameObject obj) where T : Component
    {
        Transform parent = obj.transform.parent;
        for (int i = 0; i < parent.childCount; i++)
        {
            GameObject brother = parent.GetChild(i).gameObject;
            if (brother.GetComponent(typeof(T)))
                return brother.GetComponent(typeof(T)) as T;
        }
        return null;
    }

	/*CHLID*/
	public static List<T> GetListOfComponentsInChildren<T>(MonoBehaviour obj) where T : Component
	{
		// Looks only at direct children, not deeper descendants. It keeps child order, takes one
		// component per child, and returns an empty list when nothing matches.
		int childs = obj.transform.childCount;
		List<T> child_list = new List<T>();
		for (int i = 0; i < childs; i++)
		{
			if (obj.transform.GetChild(i).GetComponent<T>())
				child_list.Add(obj.transform.GetChild(i).GetComponent<T>());
		}
		return child_list;
	}

	public static List<T> GetListOfComponentsInChildren<T>(GameObject obj) where T : Component
	{
		// Same as the MonoBehaviour overload; Season.Load calls this one with its gameObject.
		int childs = obj.transform.childCount;
		List<T> child_list = new List<T>();
		for (int i = 0; i < childs; i++)
		{
			if (obj.transform.GetChild(i).GetComponent<T>())
				child_list.Add(obj.transform.GetChild(i).GetComponent<T>());
		}
		return child_list;
	}
}
}
