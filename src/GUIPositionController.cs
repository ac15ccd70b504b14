/*
 * Places this GUI root one unit in front of the parent object, shifted by PositionOffset along the
 * parent's own axes, and turns it to face back toward the parent. Start sets a first position, has
 * every child HudElementController recompute its placement, then places and parents the root
 * through SetControllerPosition.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("GUI/GUIPositionController")]
public class GUIPositionController : MonoBehaviour {
	public GameObject parent;
	public Vector3 PositionOffset = Vector3.zero;
	void Start(){
		// Without a parent nothing is placed, and SetControllerPosition is skipped too, which
		// dereferences the parent directly.
		if(parent==null) return;
		Vector3 targetP = parent.transform.position;
		targetP+=parent.transform.forward;
		transform.position=targetP;
		
		foreach(HudElementController c in GetComponentsInChildren<HudElementController>()){
			c.UpdateElement();
		}
		SetControllerPosition();//Update pozitionu
	}
	void Update(){
	}
	public void SetControllerPosition(){
		UpdateController();//Uzliek pozitiju
		// Parenting after the final placement keeps this world pose, and from then on the root
		// follows the parent as it moves and turns.
		transform.parent = parent.transform;
	}
	public void UpdateController(){
		if(parent!=null){
			Vector3 tP = parent.transform.position;
			tP+=parent.transform.forward;
			// The offset is in the parent's local axes, so (0.2, 0, 0) moves the root 0.2 units
			// along the parent's right, whatever way it faces.
			tP+=PositionOffset.x*parent.transform.right+PositionOffset.y*parent.transform.up+PositionOffset.z*parent.transform.forward;
			transform.position=tP;//Uzliekam final positionu!	
			// Aiming at a point behind along the parent's forward makes this root's forward the
			// reverse of the parent's, with the parent's up kept as up.
			transform.LookAt(transform.position-parent.transform.forward,parent.transform.up);//Nogrozam gui controller skatities uz kameru!
		}
	}
}
