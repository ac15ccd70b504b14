/*
 * Resets or restores an object's local transform. In play mode, OnEnable zeroes position and
 * rotation, or applies the stored pose, plus scale when scale is set. In edit mode, Update treats
 * Get, Set and Zero as exclusive toggles: when one changes from its last seen value, the other two
 * are cleared. It then captures, applies or zeroes the pose. Copy and Paste share one static pose
 * across all instances.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class TransformZero : MonoBehaviour {
	
	public bool transformZero = true;

	public Vector3 localPosition;
	public Quaternion localRotation;
	public Vector3 localScale;
	
	public bool scale;
	
	public bool GetInEditMode;
	public bool SetInEditMode;
	public bool ZeroInEditMode;
	
	public bool CopyInEditMode;
	public bool PasteInEditMode;
	
	/// <summary>
	/// Static, so a pose copied on one object can be pasted onto another.
	/// </summary>
	static Vector3 copiedlocalPosition;
	static Quaternion copiedlocalRotation;
	static Vector3 copiedScale;
	
	bool lastGetInEditMode;
	bool lastSetInEditMode;
	bool lastZeroInEditMode;
	
	void OnEnable () {	
		
		// Baseline for the change detection in Update.
		lastGetInEditMode = GetInEditMode;
		lastSetInEditMode = SetInEditMode;
		lastZeroInEditMode = ZeroInEditMode;
		
		if (Application.isPlaying){
			GetInEditMode = false; 
			SetInEditMode = false;
			ZeroInEditMode = false;
			
			// The zero branch leaves scale unchanged.
			if (transformZero) {
				transform.localPosition = Vector3.zero;
		        transform.localRotation = Quaternion.identity;
			} else {
			transform.localPosition = localPosition;
	        transform.localRotation = localRotation;
			if (scale)
			transform.localScale = localScale;
			}
        }
	}
	
	void Start () {
		
	}
	
	void Update () {
		if (Application.isPlaying == false){
			
			// If Set was on and Get is ticked, Get differs from its last value, so Set and Zero
			// are cleared and the Get branch runs below.
			if(lastGetInEditMode != GetInEditMode){
				SetInEditMode = false;
				ZeroInEditMode = false;
				
				lastGetInEditMode = GetInEditMode;
				lastSetInEditMode = SetInEditMode;
				lastZeroInEditMode = ZeroInEditMode;
			}
			
			if(lastSetInEditMode != SetInEditMode) {
				GetInEditMode = false;
				ZeroInEditMode = false;
				
				lastGetInEditMode = GetInEditMode;
				lastSetInEditMode = SetInEditMode;
				lastZeroInEditMode = ZeroInEditMode;
			}
			
			if(lastZeroInEditMode != ZeroInEditMode) {
				GetInEditMode = false;
				SetInEditMode = false;
				
				lastGetInEditMode = GetInEditMode;
				lastSetInEditMode = SetInEditMode;
				lastZeroInEditMode = ZeroInEditMode;
			}
			
			// Paste runs before Copy and both repeat every frame while ticked, so ticking both
			// keeps the current pose.
			if (PasteInEditMode){
			transform.localPosition = copiedlocalPosition;
			transform.localRotation = copiedlocalRotation;
			if (scale)
			transform.localScale = copiedScale;
			}
			
			if (CopyInEditMode){
			copiedlocalPosition = transform.localPosition;
			copiedlocalRotation = transform.localRotation;
			copiedScale = transform.localScale;
			}
			
			// Get and Set repeat every frame while ticked, keeping the stored fields and the
			// transform continuously in sync.
			if (GetInEditMode){
				localPosition = transform.localPosition;
				localRotation = transform.localRotation;
				if (scale)
				localScale = transform.localScale;
				
			} else if (SetInEditMode) {
				transform.localPosition = localPosition;
				transform.localRotation = localRotation;
				if (scale)
				transform.localScale = localScale;
			}else if (ZeroInEditMode) {
				// Zero acts once: it clears itself and records that, so the change check does not
				// fire on the next frame.
				ZeroInEditMode = false;
				
				transform.localPosition = Vector3.zero;
		        transform.localRotation = Quaternion.identity;
				
				lastZeroInEditMode = ZeroInEditMode;
			}
			
		}
	}
}
