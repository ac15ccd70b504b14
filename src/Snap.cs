/*
 * Exposes the vertical local offset between two snap transforms; it is positive when snap1 is
 * above snap0.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class Snap : MonoBehaviour {

	public Transform snap0;
	public Transform snap1;
	
	public float distance {get {return snap1.transform.localPosition.y - snap0.transform.localPosition.y;}}
	
	void Update () {
	
	}
}
