/*
 * Moves one HUD element either to a screen edge or corner, through the camera's viewport, or
 * beside a parent object's rendered bounds. Start and Update are empty, so the element only moves
 * when UpdateElement is called, as GUIPositionController does for each child in its Start. Every
 * call first recomputes the depth from the camera's near clip plane.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu ("Utilities/HudElementController")]
public class HudElementController : MonoBehaviour {
	
	/// <summary>
	/// Each value names a viewport anchor, mapped in AlignToScreen to x and y between 0 and 1 with
	/// 0,0 at bottom left.
	/// </summary>
	public enum BorderPart{
		LeftBottom,
		LeftMiddle,
		LeftTop,
		TopMiddle,
		RightTop,
		RightMiddle,
		RightBottom,
		BottomMiddle,
	}
	public Transform ParentObject;
	public Camera parentCamera;
	public Vector3 ObjectRelativeOffset = Vector3.zero;
	public Vector3 ScreenPositionOffset = Vector3.zero;
	public bool IsHeightRelative;
	public bool IsWidthRelative;
	public float WidthScale=1.0f;
	public float HeightScale=1.0f;
	public float Zdistance=0.8f;
	public bool IsScreenAligned;
	public BorderPart AlignPosition;
	public float ZdistanceOffset;
	public bool Updated;

	void Start(){
	}
	void Update(){
	}
	public void UpdateElement(){//No pozitioncontrolleris izsauzamas
		// Overwrites the inspector value on every call. Near plane 0.3 plus offset 0.5 puts the
		// element 0.8 units in front of the camera. parentCamera must be set.
		Zdistance = parentCamera.nearClipPlane+ZdistanceOffset; //Si pozicija tagadeja parskaitiis cik tuva atrodas objekts no kameras!
		if(IsScreenAligned){//Skatas zinu pec ekrana pozicijas
			transform.position=AlignToScreen(); 
		}else{
			// Neither screen-aligned nor given a parent: the position is left as it is.
			if(ParentObject != null)//Skatas zinu peec parenta pozicijas
				transform.position = PinToObject(); 
		}
	}
	Vector3 AlignToScreen(){ //Nosaka objektu pozicijas capeec ekrana
		Vector3 targetPos = Vector3.zero;
		switch(AlignPosition){//Nosaka objektu(kura griesh) kurā daļā jābūt gui elementam un tas it uzliek ekrana  0->1
			case BorderPart.LeftBottom:
				targetPos = new Vector3(0,0,Zdistance);
				break;
			case BorderPart.LeftMiddle:
				targetPos = new Vector3(0,0.5f,Zdistance);
				break;
			case BorderPart.LeftTop:
				targetPos = new Vector3(0,1,Zdistance);
				break;
			case BorderPart.TopMiddle:
				targetPos = new Vector3(0.5f,1f,Zdistance);
				break;
			case BorderPart.RightTop:
				targetPos = new Vector3(1,1,Zdistance);
				break;
			case BorderPart.RightMiddle:
				targetPos = new Vector3(1,0.5f,Zdistance);
				break;
			case BorderPart.RightBottom:
				targetPos = new Vector3(1,0,Zdistance);
				break;
			case BorderPart.BottomMiddle:
				targetPos = new Vector3(0.5f,0,Zdistance);
				break;
		}
		// The offset is added in viewport units, so x −0.1 moves a tenth of the screen width.
		// RightTop with Zdistance 0.8 and offset (−0.1, −0.1, 0) gives viewport (0.9, 0.9, 0.8),
		// where z is world distance from the camera.
		return parentCamera.ViewportToWorldPoint(targetPos+ScreenPositionOffset);
	}
	Vector3 PinToObject(){//Nosaka objektu pozicijas capeec parenta
		Vector3 vecDest = Vector3.zero; 
		// Without a renderer, vecDest stays at zero and only the offset is returned, measured from
		// the world origin.
		if(ParentObject.renderer!=null){
			Bounds spcBounds = ParentObject.renderer.bounds;
			float width = spcBounds.size.x;
			float height = spcBounds.size.y; 
			vecDest = ParentObject.position; //Iegustam parenta koordinates
			if(IsWidthRelative){
				// Bounds are world-axis sizes: width 2 with WidthScale 0.5 moves one unit along
				// the parent's right.
				vecDest+=ParentObject.transform.right*width*WidthScale;
			}
			if(IsHeightRelative){
				vecDest+=ParentObject.transform.up*height*HeightScale;
			}
		}
		// MultiplyVector applies this element's rotation and scale to the offset but not its
		// position.
		return (vecDest+transform.localToWorldMatrix.MultiplyVector(ObjectRelativeOffset));//Atdod
	}
}
